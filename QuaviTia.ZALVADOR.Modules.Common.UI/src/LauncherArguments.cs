using System;

namespace Common.UI
{
    /// <summary>
    /// Plain bag of launch values. GetRunCommandArgs copies most of them into RunCommandArgs, but
    /// not PDXEnabled, CakeHRLicensed or StartersAvailable.
    /// </summary>
    public class LauncherArguments : Interfaces.ILauncherArguments
    {
        /// <summary>
        /// The Customer Identifier (RA_NUMBER)
        /// </summary>
        public string CustomerIdentifier { get; set; }
        public string CustomerPostcode { get; set; }
        /// <summary>
        /// The Product/Module Serial Number
        /// </summary>
        public string CallerSerialNumber { get; set; }
        /// <summary>
        /// The Product Product Identifier
        /// </summary>                
        public string CallerProductIdentifier { get; set; }
        /// <summary>
        /// The Product Version number
        /// </summary>                
        public string CallerVersionNumber { get; set; }
        public string ModuleSerialNumber { get; set; }
        public string ModuleProductIdentifier { get; set; }
        public string ModuleVersionNumber { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyDataPath { get; set; }
        public string CommandName { get; set; }
        public object[] CommandParameters { get; set; }
        public bool PDXEnabled { get; set; }
        /// <summary>
        /// True indicates it is OK to action CakeHR work
        /// </summary>
        public bool CakeHRLicensed { get; set; }
        public bool StartersAvailable { get; set; }
        /// <summary>
        /// Becomes the navigation service's MainOwnerHandle during initialisation. IntPtr.Zero when
        /// unset.
        /// </summary>
        public IntPtr OwnerHandle { get; set; }
    }
}
