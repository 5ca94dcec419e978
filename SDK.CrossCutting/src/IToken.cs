namespace SDK.CrossCutting
{
	public interface IToken
	{
        /// <summary>
        /// A unique string to identify the user
        /// </summary>
		string UID { get; }

        /// <summary>
        /// The user index in the User database table
        /// </summary>
		int UserId { get; set; }

        /// <summary>
        /// The user name e.g. Admin
        /// </summary>
		string UserName { get; }

        /// <summary>
        /// The unique identifier of the user entry in the security user store.
        /// </summary>
		string UserUUID { get; set; }

        /// <summary>
        /// The windows user name if windows authentication is used, or null if not
        /// </summary>
		string WindowsUserName { get; }

        /// <summary>
        /// The fixed company information
        /// </summary>
		ICompany Company { get; }

        /// <summary>
        /// The path to the installation folder
        /// </summary>
        string InstallationPath { get; }

        /// <summary>
        /// The path to the database holding the current company's data
        /// </summary>
        string DatabasePath { get; }

        /// <summary>
        /// The access level of the current user. An access level determines the rights of a user.
        /// </summary>
		int? AccessLevel { get; set; }

        /// <summary>
        /// If set to true, a user's access level grants them access to areas of a company associated with lower access
        /// levels than the current user's.
        /// </summary>
		bool AccessLowerLevels { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current user has access to a weekly views and values
        /// </summary>
		bool AccessWeekly { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current user has access to a fortnightly views and values
        /// </summary>
		bool AccessFortnightly { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current user has access to a four weekly views and values
        /// </summary>
		bool AccessFourWeekly { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current user has access to a monthly views and values
        /// </summary>
		bool AccessMonthly { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current user has access to a annual views and values
        /// </summary>
		bool AccessAnnually { get; set; }

        /// <summary>
        /// Gets a value indicating whether authorisation checks are currently suspended using the SuspendChecking method.
        /// </summary>
		bool Suspended { get; }

        /// <summary>
        /// Suspends authorisation checks. Use this method responsibly.
        /// Remember to re-enable checks when you have finished by using the EnableChecking method
        /// </summary>
		void SuspendChecking();

        /// <summary>
        /// Enables authorisation checks if they have been previously suspended using the SuspendChecking method.
        /// </summary>
		void EnableChecking();
    }
}
