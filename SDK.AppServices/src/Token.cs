namespace SDK.AppServices
{
    using SDK.CrossCutting;

    /// <summary>
    /// Holds security information for logged in user
    /// </summary>
    public class Token : IToken
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Token"/> class.
        /// </summary>
        /// <param name="loginDetails">login details</param>
        public Token(IBasicLogin loginDetails)
        {
            var userName = loginDetails.UserName;
            // The user name of the process's Windows account is recorded, not anything taken from
            // the login details.
            var windowsUserName = System.Environment.UserName;
            // UID is the user name followed by "-SDK". For example, "jbloggs" gives "jbloggs-SDK".
            this.UID = userName + "-" + "SDK";
            this.Company = loginDetails.Company;
            this.UserName = userName;
            this.WindowsUserName = windowsUserName;
            this.Suspended = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Token"/> class.
        /// </summary>
        /// <param name="company">Company</param>
        public Token(ICompany company)
        {
            // This constructor leaves UID, UserName and WindowsUserName null.
            Company = company;
            Suspended = false;
        }

        /// <summary>
        /// Gets the Unique ID
        /// </summary>
        public string UID { get; private set; }

        /// <summary>
        /// Gets or sets the User Id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the User Name
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets or sets the Globally Unique User Id
        /// </summary>
        public string UserUUID { get; set; }

        /// <summary>
        /// Gets or sets the Windows User Name
        /// </summary>
        public string WindowsUserName { get; private set; }

        /// <summary>
        /// Gets or sets the Company Information
        /// </summary>
        public ICompany Company { get; set; }

        /// <summary>
        /// Gets or sets the Database Path associated the security information
        /// In Multi Company environments, however this path should be derived from Company.DatabasePath 
        /// </summary>
        public string InstallationPath { get; set; }

        /// <summary>
        /// Gets Database Path
        /// </summary>
        public string DatabasePath
        {
            get
            {
                // Throws if Company is null. InstallationPath is a separate value and is not used
                // here.
                return this.Company.DatabasePath;
            }
        }

        /// <summary>
        /// Gets or sets the Access Level
        /// </summary>
        public int? AccessLevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Access Lower Levels
        /// </summary>
        public bool AccessLowerLevels { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it Can Access Weekly Data
        /// </summary>
        public bool AccessWeekly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it Can Access Fortnightly Data
        /// </summary>
        public bool AccessFortnightly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it Can Access FourWeekly Data
        /// </summary>
        public bool AccessFourWeekly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it Can Access Monthly Data
        /// </summary>
        public bool AccessMonthly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Can Access Annual Data
        /// </summary>
        public bool AccessAnnually { get; set; }

        /// <summary>
        /// Gets a value indicating whether Suspended
        /// </summary>
        public bool Suspended { get; private set; }

        /// <summary>
        /// Suspend Company Checks for token
        /// </summary>
        public void SuspendChecking()
        {
            Suspended = true;
        }

        /// <summary>
        /// Enable Company Checks for token
        /// </summary>
        public void EnableChecking()
        {
            Suspended = false;
        }

        /// <summary>
        /// Get a Hash Code for all property values
        /// </summary>
        /// <returns>Hash Code Value</returns>
        public override int GetHashCode()
        {
            // Covers the listed fields but not UID or Suspended, so suspending checks does not
            // change the hash. Equals is not overridden, so equality stays by reference even when
            // two hashes match.
            int hash = 37;
            DomainServices.Entity.Hash(ref hash, this.UserId);
            DomainServices.Entity.Hash(ref hash, this.UserName);
            DomainServices.Entity.Hash(ref hash, this.UserUUID);
            DomainServices.Entity.Hash(ref hash, this.WindowsUserName);
            DomainServices.Entity.Hash(ref hash, this.Company);
            DomainServices.Entity.Hash(ref hash, this.InstallationPath);
            DomainServices.Entity.Hash(ref hash, this.AccessLevel);
            DomainServices.Entity.Hash(ref hash, this.AccessLowerLevels);
            DomainServices.Entity.Hash(ref hash, this.AccessWeekly);
            DomainServices.Entity.Hash(ref hash, this.AccessFortnightly);
            DomainServices.Entity.Hash(ref hash, this.AccessFourWeekly);
            DomainServices.Entity.Hash(ref hash, this.AccessMonthly);
            DomainServices.Entity.Hash(ref hash, this.AccessAnnually);
            return hash;
        }
    }
}
