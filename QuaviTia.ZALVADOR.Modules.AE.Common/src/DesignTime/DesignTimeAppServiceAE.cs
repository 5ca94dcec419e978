/*
 * Implements the AE application service for design time by handing out design-time operation
 * objects. Each operation property creates its object on first read, stores it in the matching
 * private field and returns that same object on every later read of that service instance. The two
 * concrete-typed properties read through their interface-typed counterparts, so both views share
 * one cached object. The locking, DTO metadata, validator, template, profiling, caching,
 * threading, startup, logging, events, company setup and workflow members throw
 * NotImplementedException, and Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimeAppServiceAE : IAppServiceAE
    {
        /// <summary>
        /// Every operation field starts null and is written only by its own property getter, so a
        /// field stays null until that property is first read; neither a constructor nor Dispose
        /// touches them.
        /// </summary>
        private IAssessmentOperations _assessmentOperations;
        private IEmployeeOperations _employeeOperations;
        private IOptInOperations _optInOperations;
        private IOptOutOperations _optOutOperations;
        private IPaymentOperations _paymentOperations;
        private IPensionSchemeOperations _pensionSchemeOperations;
        private IExportOperations _exportOperations;
        private ICorrespondenceOperations _correspondenceOperations;
        private IPostponementOperations _postponementOperations;
        private IAccessRightsOperations _accessRightsOperations;
        private IRollbackOperations _rollbackOperations;
        private ICyclicalReEnrolmentOperations _cyclicalReEnrolmentOperations;
        private IPhasingOperations _phasingOperations;
        private IImportOperations _importOperations;
        private ISettingsOperations _designTimeSettingsOperations;
        private IJsonImportOperations _jsonImportOperations;


        /// <summary>
        /// Returns the DesignAccessRightsOperations object, whose four members all throw
        /// NotImplementedException, so only obtaining the object succeeds.
        /// </summary>
        public IAccessRightsOperations AccessRightsOperations
        {
            get { return _accessRightsOperations ?? (_accessRightsOperations = new DesignAccessRightsOperations()); }
        }

        /// <summary>
        /// The ?? assignment pattern used by each operation property creates the object on the
        /// first read only: that read finds the field null, assigns a new
        /// DesignTimeAssessmentOperations and returns it, and each later read returns the stored
        /// object.
        /// </summary>
        public IAssessmentOperations AssessmentOperations
        {
            get { return _assessmentOperations ?? (_assessmentOperations = new DesignTimeAssessmentOperations()); }
        }

        public IEmployeeOperations EmployeeOperations
        {
            get { return _employeeOperations ?? (_employeeOperations = new DesignTimeEmployeeOperations()); }
        }

        public IOptInOperations OptInOperations
        {
            get { return _optInOperations ?? (_optInOperations = new DesignTimeOptInOperations()); }
        }

        public IOptOutOperations OptOutOperations
        {
            get { return _optOutOperations ?? (_optOutOperations = new DesignTimeOptOutOperations()); }
        }

        public IPaymentOperations PaymentOperations
        {
            get { return _paymentOperations ?? (_paymentOperations = new DesignTimePaymentOperations()); }
        }

        public IPensionSchemeOperations PensionSchemeOperations
        {
            get { return _pensionSchemeOperations ?? (_pensionSchemeOperations = new DesignTimePensionSchemeOperations()); }
        }

        public IExportOperations ExportOperations
        {
            get { return _exportOperations ?? (_exportOperations = new DesignTimeExportOperations()); }
        }

        public ICorrespondenceOperations CorrespondenceOperations
        {
            get { return _correspondenceOperations ?? (_correspondenceOperations = new DesignTimeCorrespondenceOperations()); }
        }

        public IPostponementOperations PostponementOperations
        {
            get { return _postponementOperations ?? (_postponementOperations = new DesignTimePostponementOperations()); }
        }

        public IRollbackOperations RollbackOperations
        {
            get { return _rollbackOperations ?? (_rollbackOperations = new DesignTimeRollbackOperations()); }
        }

        /// <summary>
        /// The locking members accept any number of client identifiers through params but throw
        /// NotImplementedException before looking at them, as do the DTO, validator and template
        /// members that follow.
        /// </summary>
        public ILockResult[] Lock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Status(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Unlock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public ICollection<IDtoDescriptor> DtoDescriptors()
        {
            throw new NotImplementedException();
        }

        public ICollection<string> DtoNames()
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>() where T : IDTO
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO
        {
            throw new NotImplementedException();
        }

        public object Template(string dtoName)
        {
            throw new NotImplementedException();
        }

        public T Template<T>() where T : class, IDTO
        {
            throw new NotImplementedException();
        }

        public IImportOperations ImportOperations
        {
            get { return _importOperations ?? (_importOperations = new DesignTimeImportOperations()); }
        }

        public ISettingsOperations SettingsOperations
        {
            get { return _designTimeSettingsOperations ?? (_designTimeSettingsOperations = new DesignTimeSettingsOperations()); }
        }

        public IJsonImportOperations JsonImportOperations
        {
            get { return _jsonImportOperations ?? (_jsonImportOperations = new DesignTimeJsonImportOperations()); }
        }


        /// <summary>
        /// Reads through CyclicalReEnrolmentOperations, so it both triggers creation and returns
        /// the same cached object as the interface property. The as cast never yields null, because
        /// _cyclicalReEnrolmentOperations is only ever assigned a
        /// DesignTimeCyclicalReEnrolmentOperations; this gives design-time callers that concrete
        /// type's members.
        /// </summary>
        public DesignTimeCyclicalReEnrolmentOperations DesignTimeCyclicalReEnrolmentOperations
        {
            get { return CyclicalReEnrolmentOperations as DesignTimeCyclicalReEnrolmentOperations; }
        }

        public ICyclicalReEnrolmentOperations CyclicalReEnrolmentOperations
        {
            get { return _cyclicalReEnrolmentOperations ?? (_cyclicalReEnrolmentOperations = new DesignTimeCyclicalReEnrolmentOperations()); }
        }

        /// <summary>
        /// Same pattern as DesignTimeCyclicalReEnrolmentOperations: the concrete view of the cached
        /// PhasingOperations object, non-null for the same reason.
        /// </summary>
        public DesignTimePhasingOperations DesignTimePhasingOperations
        {
            get { return PhasingOperations as DesignTimePhasingOperations; }
        }

        public IPhasingOperations PhasingOperations
        {
            get { return _phasingOperations ?? (_phasingOperations = new DesignTimePhasingOperations()); }
        }

        /// <summary>
        /// Empty because nothing here needs releasing; calling it leaves the cached operation
        /// objects in place.
        /// </summary>
        public void Dispose()
        {

        }

        public void DisableProfiling(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public void EnableProfiling(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public void SetProfileVerbose(CommandOperation operation, bool value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Events, like CompanySetupOperations and HillValleyWorkflowOperations at the end, is an
        /// expression-bodied property whose getter throws, so merely reading it raises
        /// NotImplementedException.
        /// </summary>
        public IEventBus Events => throw new NotImplementedException();

        public IResult Caching(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        public IResult MultiThreaded(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        public void Startup()
        {
            throw new NotImplementedException();
        }

        public IValidationCollection CreateLog()
        {
            throw new NotImplementedException();
        }

        public ICompanySetupOperations CompanySetupOperations => throw new NotImplementedException();
        public IHillValleyWorkflowOperations HillValleyWorkflowOperations => throw new NotImplementedException();
    }
}
