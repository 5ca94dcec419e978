/*
 * Serves fixed pension-scheme lists to views and throws NotImplementedException from every other
 * member. The lists are built on first use and kept on the instance, and each call wraps the kept
 * collection in a new result object. _pensionSchemes is shared by GetPensionSchemes and
 * GetQualifyingPensionSchemes, so whichever of the two runs first on an instance sets its contents
 * for both. The HillValley list has its own field and does not depend on call order.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimePensionSchemeOperations : IPensionSchemeOperations
    {
        private ICollection<PensionSchemeDTO> _pensionSchemes;
        private ICollection<PensionSchemeDTO> _hillValleyPensionSchemes;

        /// <summary>
        /// This overload and GetPensionSchemesForDataServices throw NotImplementedException, so
        /// callers get no data from them.
        /// </summary>
        public IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes(IClientIdentifier employee)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<DataServicesPensionSchemeDTO>> GetPensionSchemesForDataServices()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds the list only when _pensionSchemes is null. If GetQualifyingPensionSchemes ran
        /// first on this instance, this method returns that method's two schemes instead of three.
        /// </summary>
        public IResult<ICollection<PensionSchemeDTO>> GetPensionSchemes()
        {
            if (_pensionSchemes == null)
            {
                _pensionSchemes = new List<PensionSchemeDTO>() { new PensionSchemeDTO() { PensionDescription = "Pension 1", UID = new DesignTimeUID() { Value = "1" }, QualifyingScheme = true }, new PensionSchemeDTO() { PensionDescription = "Pension 2", UID = new DesignTimeUID() { Value = "2" }, QualifyingScheme = true }, new PensionSchemeDTO() { PensionDescription = "Pension 3", UID = new DesignTimeUID() { Value = "3" }, QualifyingScheme = true } };
            }

            return new DesignTimeResult<ICollection<PensionSchemeDTO>>() { Data = _pensionSchemes };
        }

        /// <summary>
        /// Uses its own cache, so it always returns three qualifying schemes with identifiers 1 to
        /// 3, whatever the call order. It builds the same values as GetPensionSchemes but as
        /// separate objects.
        /// </summary>
        public IResult<ICollection<PensionSchemeDTO>> GetHillValleyPensionSchemes()
        {
            if (_hillValleyPensionSchemes == null)
            {
                _hillValleyPensionSchemes = new List<PensionSchemeDTO>() { new PensionSchemeDTO() { PensionDescription = "Pension 1", UID = new DesignTimeUID() { Value = "1" }, QualifyingScheme = true }, new PensionSchemeDTO() { PensionDescription = "Pension 2", UID = new DesignTimeUID() { Value = "2" }, QualifyingScheme = true }, new PensionSchemeDTO() { PensionDescription = "Pension 3", UID = new DesignTimeUID() { Value = "3" }, QualifyingScheme = true } };
            }

            return new DesignTimeResult<ICollection<PensionSchemeDTO>>() { Data = _hillValleyPensionSchemes };
        }

        /// <summary>
        /// If this runs first, it stores two schemes with identifiers 1 and 3. If GetPensionSchemes
        /// ran earlier, the null check skips the build and this method returns those three schemes.
        /// Every stored scheme is marked qualifying either way.
        /// </summary>
        public IResult<ICollection<PensionSchemeDTO>> GetQualifyingPensionSchemes()
        {
            if (_pensionSchemes == null)
            {
                _pensionSchemes = new List<PensionSchemeDTO>() { new PensionSchemeDTO() { PensionDescription = "Pension 1", UID = new DesignTimeUID() { Value = "1" }, QualifyingScheme = true }, new PensionSchemeDTO() { PensionDescription = "Pension 3", UID = new DesignTimeUID() { Value = "3" }, QualifyingScheme = true } };
            }

            return new DesignTimeResult<ICollection<PensionSchemeDTO>>() { Data = _pensionSchemes };
        }

        /// <summary>
        /// From here to the end of the class every member throws NotImplementedException, so
        /// design-time views must not call them.
        /// </summary>
        public IResult<bool> IsAutoEnrollmentPensionScheme(int schemeReference)
        {
            throw new NotImplementedException();
        }

        public IResult<int> GetNumberOfEmployeesOnScheme(IClientIdentifier pensionScheme)
        {
            throw new NotImplementedException();
        }

        public IResult UpdatePensionSchemes(CommandOperation operation, ICollection<PensionSchemeDTO> pensionSchemes)
        {
            throw new NotImplementedException();
        }

        public IResult<string> ProvidersReferenceIsValid(AEProvider provider, string providersReference)
        {
            throw new NotImplementedException();
        }
    }
}
