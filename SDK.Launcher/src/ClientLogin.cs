namespace SDK.Launcher
{
    using API.Interfaces;

    /// <summary>
    /// Client login information
    /// </summary>
    public class ClientLogin : IClientLoginAccess, IClientLogin
    {
        /// <summary>
        /// Gets or sets the company
        /// </summary>
        public IClientCompany Company { get; set; }

        /// <summary>
        /// Gets or sets the username
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the payroll MDW path
        /// </summary>
        public string PayrollMdwPath { get; set; }
    }
}
