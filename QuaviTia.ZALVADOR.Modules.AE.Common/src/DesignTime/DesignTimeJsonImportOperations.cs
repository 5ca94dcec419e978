/*
 * Implements the JSON import operations without reading any file or changing any scheme. Each
 * method ignores its arguments and returns a newly created design-time result.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimeJsonImportOperations : IJsonImportOperations
    {
        public IResult ImportPayrollData(string file)
        {
            return new DesignTimeResult();
        }

        /// <summary>
        /// The generic result is created without setting Data, so the caller gets no scheme list
        /// from this method.
        /// </summary>
        public IResult<List<DataServicesPensionSchemeDTO>> GetPensionSchemes(string file)
        {
            return new DesignTimeResult<List<DataServicesPensionSchemeDTO>>();
        }

        public IResult UpdatePensionScheme(SDK.API.Interfaces.CommandOperation operation, DataServicesPensionSchemeDTO dto)
        {
            return new DesignTimeResult();
        }

        public IResult CreatePensionScheme(SDK.API.Interfaces.CommandOperation operation, DataServicesPensionSchemeDTO dto)
        {
            return new DesignTimeResult();
        }

        public IResult DeletePensionScheme(SDK.API.Interfaces.CommandOperation operation, DataServicesPensionSchemeDTO dto)
        {
            return new DesignTimeResult();
        }
    }
}
