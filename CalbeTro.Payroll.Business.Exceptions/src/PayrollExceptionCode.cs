namespace CalbeTro.Payroll.Business.Exceptions
{
	/// <summary>
	/// These are the exception codes thrown to the PDK applications.
	/// </summary>
    // to localize localized exception messages the codes should be between 2200 and 4999
    public enum PayrollExceptionCode
    {
        /// <summary>
        /// Logged text uses the member name, which is also the resource key looked up, so renaming
        /// a member changes both. Default is nonzero, so it is never skipped as an unset code.
        /// </summary>
        Default = 100,

        //application activation
        ApplicationActivation = 2100, //e.g. application cannot start
        InvalidLicence = 2101, // The key turned out to be invalid; the widget will start, but will not allow users to log in.
        InvalidLicenceInternalError = 2102, // internal error upon validating the key
        LicenceNotSet = 2103, // The key hasn't been registered in the database; widget will start and allow users in as long as they are superusers. 
        ApplicationContextInternalError = 2104,


        //locking
        Locking = 2200,
        LockingGlobal = 2201,
        LockingBusinessObjectEdit = 2202,
        LockingBusinessObjectDelete = 2203,

        //security
        Security = 2300,
        SecurityRead = 2301,
        SecurityEdit = 2302,
        SecurityDelete = 2303,
        SecurityUndetermined = 2304,
        SecurityCreate = 2305,

        /// <summary>
        /// A gap inside the 23xx security block separates user logon codes from check failures.
        /// </summary>
        InvalidUser = 2320,
        InvalidUserPassword = 2321,
        UserAlreadyLoggedOn = 2322, //e.g. n-tier scenario
        UserSessionLoggedOff = 2323, //e.g. n-tier scenario

        //data access
        BusinessObjectDataAccess = 2400,
        BusinessObjectDataAccessEntityNotFound = 2401,
        BusinessObjectDataAccessDeleteConstraintViolation = 2402,
        BusinessObjectCollectionNotModifiable = 2403, //add, insert, remove, clear, etc
        BusinessObjectValidation = 2404,
        BusinessObjectDataAccessDelete = 2405,

        //license exceeded
        LicenceExceeded = 2500,
        LicenceExceededCompanyCount = 2501,
        LicenceExceededEmployeeCount = 2502,
        LicenceExceededUserCount = 2503,

        // serial activation
        SerialActivationMismatch = 2600, // serial activation mismatch - security 

        //reporting
        ReportPreviewError = 2650,
        ReportExportError = 2651,
        ReportDataProviderRegistrationError = 2652,
        ReportSummaryInformationError = 2653,
        ReportDataProviderError = 2654,

        //configuration
        MissingConfiguration = 3100, // missing configuration data from the PDK.exe.config file or the <application>app.exe.config file.
        MissingConfigurationParameter = 3101, // missing configuration parmeter from the PDK.exe.config file or the <application>app.exe.config file.
        ConfigurationFileProblem = 3102, // problem with the configuration data in the PDK.exe.config file
        NoConfigurationData = 3103, // There is no data saved in Local App Data for the given application configuration


        /// <summary>
        /// These 3104 to 3109 codes sit in the configuration block, though they concern firewall,
        /// install and directory access.
        /// </summary>
        OpenFirewallProblem = 3104,
        CloseFireWallProblem = 3105,
        InstallProblem = 3106,
        UninstallProblem = 3107,

        DirectoryAccessCompany = 3108,
        DirectoryAccessReports = 3109,

        //data access
        DataAccess = 3200,
        /// <summary>
        /// Data access has two blocks: 24xx for business objects and 32xx for the data layer.
        /// </summary>
        DataAccessConnectionError = 3201,
        DataAccessCreateError = 3202,
        DataAccessReadError = 3203,
        DataAccessUpdateError = 3204,
        DataAccessDeleteError = 3205,

        /// <summary>
        /// Members after ServerError take the implicit values 64001 to 64003. Inserting one before
        /// them renumbers the rest.
        /// </summary>
        ServerError = 64000,
        InvalidServerVersion,
        CompanyCreation,
        CompanyList

    }
}
