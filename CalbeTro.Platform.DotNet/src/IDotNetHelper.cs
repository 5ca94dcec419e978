using System;

namespace CalbeTro.Platform.DotNet
{
    /// <summary>
    /// COM interface of the helper class used by the .net script engine
    /// </summary>
    [System.Runtime.InteropServices.Guid("AB854F7B-7CEA-4123-B637-6B108041D476")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IDotNetHelper
    {
        /// <summary>
        /// The only member exposed to COM script callers.
        /// </summary>
        void GCCollect();
    }
}
