using System;

namespace CalbeTro.Platform.DotNet
{
    /// <summary>
    /// A helper class that can be accessed from the .net script engine
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("54C80DC0-BD6D-428C-B1C0-EE5B1268057B")]
    [System.Runtime.InteropServices.ProgId("DALRONO.16.Platform.DotNet.DotNetHelper")]
    public class DotNetHelper : IDotNetHelper
    {
        public DotNetHelper()
        {
        }

        /// <remarks>
        /// Forces garbage collections. After collection any unmanaged com objects
        /// that are to be released will be released. Also destructors are called on
        /// classes that implement them.
        /// </remarks>
        [System.Runtime.InteropServices.ComVisible(true)]
        public void GCCollect()
        {
            // The second collection reclaims objects whose finalizers ran in the first pass, which
            // releases their COM references.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }
    }
}
