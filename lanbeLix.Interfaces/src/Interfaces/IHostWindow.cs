using System;
using LanbeLix.Browser.Interfaces;

namespace lanbeLix.Interfaces
{
    public interface IHostWindow
    {
        int MinimumWidth { get; }
        /// <summary>
		/// Changes the size of the window
		/// </summary>
		/// <param name="width">The new width of the window</param>
		/// <param name="height">The new height of the window</param>
		/// <param name="canResize">If True, the window can be resized by the user in addition to being resized by the code</param>
        void SetSize(int width, int height, bool canResize);
        /// <summary>
		/// Closes the window
		/// </summary>
        void Close();
        /// <summary>
        /// Overload that takes all its launch details from an options object.
        /// </summary>
        void Show(Uri uri, IWindowLaunchOptions options);
        void Show(IntPtr owner, Uri uri, IParameterBuilder parameterBuilder);
        void Show(IntPtr owner, Uri uri, Boolean hidden, IParameterBuilder parameterBuilder);
        /// <summary>
        /// Window placement comes from userSettings. UsesUserSettings reports whether this mode is
        /// in effect.
        /// </summary>
        void Show(IntPtr owner, Uri uri, IUserSettings userSettings, IParameterBuilder parameterBuilder, bool canResize = false);
        /// <summary>
        /// Shows the window under the given owner even if it was created hidden.
        /// </summary>
        void ForceShow(IntPtr owner);
        void NavigateTo(Uri uri);
        bool Focus();
        bool UsesUserSettings();
    }
}
