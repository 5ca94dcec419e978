using System;

namespace QuaviTiaI.Licensing
{
    /// <summary>
    /// Helper class to access all the details for a users payroll entitlement
    /// </summary>
    public class PayrollEntitlementAdapter
    {
        private IPayrollEntitlement _entitlement; //the current customers entitlement

        internal IPayrollEntitlementManager Manager { get; set; }

        internal IPayrollEntitlement Entitlement
        {
            // The entitlement is fetched lazily on first read and then cached. A null result is
            // not cached, so every later read asks the manager again until one is returned.
            get { if (_entitlement == null) _entitlement = Manager.GetPayrollEntitlement(); return _entitlement; }
            set { _entitlement = value; }
        }                

        public PayrollEntitlementAdapter(ILicensingArguments licensingArguments)
            : this(new PayrollEntitlementManager(licensingArguments), licensingArguments)
        {
        }

        /// <summary>
        /// The licensing arguments are accepted here but not kept. Only the manager is stored.
        /// </summary>
        internal PayrollEntitlementAdapter(IPayrollEntitlementManager manager, ILicensingArguments licensingArguments)
        {
            Manager = manager;
        }

        /// <summary>
        /// gets the license type for the customer (Accountant, DIY, etc)
        /// </summary>
        /// <returns></returns>
        public CustomerType GetCustomerType()
        {
            // Reading Entitlement may trigger the fetch. When no entitlement can be obtained the
            // answer is None, without asking the manager.
            if(Entitlement == null) return CustomerType.None;

            return Manager.GetCustomerType();
        }

        public LicenceState GetPayslipsLicenceState()
        {
            // A missing entitlement or a missing service both become NoFeature through
            // GetServiceStatus.
            var ps = Entitlement?.GetService(ServiceTypes.Payslips);

            return GetServiceStatus(ps);
        }

        public LicenceState GetDocumentsLicenceState()
        {
            var ps = Entitlement?.GetService(ServiceTypes.Documents);

            return GetServiceStatus(ps);
        }

        public LicenceState GetTimesheetsLicenceState()
        {
            var ps = Entitlement?.GetService(ServiceTypes.Timesheets);

            return GetServiceStatus(ps);
        }

        public LicenceState GetHrLicenceState()
        {
            var ps = Entitlement?.GetService(ServiceTypes.Hr);

            return GetServiceStatus(ps);
        }

        public LicenceState GetEmployeesLicenceState()
        {
            var ps = Entitlement?.GetService(ServiceTypes.Employees);

            return GetServiceStatus(ps);
        }

        /// <summary>
        /// gets the state of the Employees module.  This can be Not registered, Expired or Active (or Unknown if Employees is not licensed)
        /// </summary>
        /// <returns></returns>
        public ModuleState GetEmployeesModuleState()
        {
            var module = Entitlement?.GetService(ServiceTypes.Employees);
            // Unknown covers both a missing entitlement and a service that is not in the list.
            if (module == null) { return ModuleState.eUnknownState; }

            return module.State;
        }

        /// <summary>
        /// gets the state of the online payslip module. This can be Not registered, Expired or Active (or Unknown if Online Payslips is not licensed)
        /// </summary>
        /// <returns></returns>
        public ModuleState GetOnlinePayslipsModuleState()
        {
            var module = Entitlement?.GetService(ServiceTypes.Payslips);
            if (module == null) { return ModuleState.eUnknownState; }

            return module.State;
        }

        /// <summary>
        /// gets the document status information.
        /// </summary>
        /// <returns></returns>
        public ModuleState GetDocumentsModuleState()
        {
            var module = Entitlement?.GetService(ServiceTypes.Documents);
            if (module == null) { return ModuleState.eUnknownState; }

            return module.State;
        }

        /// <summary>
        /// gets the timehseet status information.
        /// </summary>
        /// <returns></returns>
        public ModuleState GetTimesheetsModuleState()
        {
            var module = Entitlement?.GetService(ServiceTypes.Timesheets);
            if (module == null) { return ModuleState.eUnknownState; }

            return module.State;
        }

        /// <summary>
        /// This reads the Hr service, the same one GetHrLicenceState uses.
        /// </summary>
        public ModuleState GetCakeHRProductState()
        {
            var module = Entitlement?.GetService(ServiceTypes.Hr);
            if (module == null) { return ModuleState.eUnknownState; }

            return module.State;
        }

        /// <summary>
        /// Gets rid of the cache payroll entitlement so that the next access
        /// uses the existing settings to try and obtain a new one.
        /// </summary>
        public void ReleaseEntitlement()
        {
            // Setting null makes the next read of Entitlement call the manager again.
            Entitlement = null;
        }

        /// <summary>
        /// gets the count of employees that the customer is licensed for.  
        /// Each company has a number of employees associated with it, but this number is the total.
        /// </summary>
        /// <returns></returns>
        public int GetEmployeeCount()
        {
            // The limit is 0 when no entitlement is available.
            return Entitlement?.EmployeeCount ?? 0;
        }

        /// <summary>
        /// gets how many companies the customer can register in the payroll
        /// </summary>
        /// <returns></returns>
        public int GetCompanyCount()
        {
            return Entitlement?.CompanyCount ?? 0;
        }

        /// <summary>
        /// gets how many users the customer can have active (i.e. non-expired or disabled) users
        /// </summary>
        /// <returns></returns>
        public int GetUserCount()
        {
            return Entitlement?.UserCount ?? 0;
        }

        /// <summary>
        /// gets the type of payroll the customer owns (e.g payroll, payroll Pro, payroll bureau) that has been downloaded
        /// </summary>
        /// <returns></returns>
        public PayrollType GetPayrollType()
        {
            return Entitlement?.PayrollType ?? PayrollType.eUnknownProgram;
        }

        /// <summary>
        /// gets the latest version the customer is licensed for
        /// </summary>
        /// <returns></returns>
        public string GetPayrollLicenceVersion()
        {
            // Returns null when no entitlement is available.
            return Entitlement?.Version;
        }

        /// <summary>
        /// gets when the latest version expires
        /// </summary>
        /// <returns></returns>
        public DateTime GetPayrollLicenceExpiryDate()
        {
            // With no entitlement the expiry falls back to today. HasPayrollLicenceExpired then
            // reports not expired, because today is not earlier than today.
            return Entitlement?.SExpiryDate ?? DateTime.Today;
        }

        /// <summary>
        /// gets if the payroll latest version has expired or not
        /// </summary>
        /// <returns></returns>
        public bool HasPayrollLicenceExpired()
        {
            return GetPayrollLicenceExpiryDate() < DateTime.Today;
        }

        /// <summary>
        /// Drops the cached entitlement and fetches a fresh one. Returns false if the manager
        /// returns nothing.
        /// </summary>
        internal bool RefreshLicence()
        {
            ReleaseEntitlement();

            return Entitlement != null;
        }

        /// <summary>
        /// this method returns the licence state for a known state of a service
        /// </summary>
        /// <param name="service">the service we are interrogating</param>
        /// <returns>the licence state equivalent of that service state</returns>
        private LicenceState GetServiceStatus(IService service)
        {
            if(service == null) return LicenceState.NoFeature;

            // Expired and NotSubscribed both map to AdvertiseFeature. NotRegistered, NoExpiry,
            // InvalidExpiry and Unknown fall through to NoFeature.
            switch (service.State)
            {
                case ModuleState.eActive:return LicenceState.HasFeature;
                case ModuleState.eExpired:
                case ModuleState.eNotSubscribed:return LicenceState.AdvertiseFeature;
                case ModuleState.eDisabled:return LicenceState.DisabledFeature;
                default:return LicenceState.NoFeature;
            }
        }
    }
}
