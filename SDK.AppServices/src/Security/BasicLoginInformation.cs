namespace SDK.AppServices.Security
{
    using SDK.CrossCutting;

    /// <summary>
    /// Gets the Company Information
    /// </summary>
    public class BasicLoginInformation : IBasicLogin, ILogin
    {
        /// <summary>
        /// Gets or sets the Company Information
        /// </summary>
        public ICompany Company { get; set; }

        /// <summary>
        /// Gets or sets the User Name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the MdwPath
        /// </summary>
        public string MdwPath { get; set; }
    }
}
