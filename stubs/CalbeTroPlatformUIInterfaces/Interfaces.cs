// Stand-in for the native platform's UI type library interop (CalbeTroPlatformUIInterfaces, a
// tlbimp assembly of the native desktop, not in the tree): the user-interface, command, option,
// menu, image and window-manager interfaces and their enumerations, with the members that the
// .NET modules implement or call.
using System;
using CalbeTroPlatformInterfaces;

namespace CalbeTroPlatformUIInterfaces
{
    /// <summary>The COM IStream as this type library declares it (a byte stream handed to the host).</summary>
    public interface IStream
    {
        /// <summary>
        /// Only Read and Write are declared in this stub, while COM's IStream also has Seek,
        /// SetSize, CopyTo, Commit, Revert, LockRegion, UnlockRegion, Stat and Clone.
        /// </summary>
        void Read(byte[] pv, int cb, out int pcbRead);
        void Write(byte[] pv, int cb, out int pcbWritten);
    }

    public interface ISBDUserInterfaceService : ISBDService
    {
        IntPtr hWnd { get; }
        ISBDApplication ActiveApplication { get; }
        ISBDCommands Commands { get; }
    }

    public interface ISBDApplicationUserInterfaceService : ISBDService
    {
        void OnActivate(ISBDApplication Previous);
        void OnDeactivate(ISBDApplication Next);
        bool PreTranslateMessage(ref tagSBDMSG message);
        void OnIdle();
        object InvokeCommand(ISBDCommand Command, ISBDAttributes Attributes);
    }

    public interface ISBDApplicationUpdateDetailsService : ISBDService
    {
        new ISBDServiceSite Site { get; set; }
        void GetUpdateDetails(ISBDAttributes Attributes);
    }

    public interface ISBDCommand
    {
        ISBDApplication Application { get; set; }
        string Name { get; }
        ISBDAttributes Attributes { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        string HotKey { get; set; }
        int HelpContext { get; set; }
        object InvokeCommand(ISBDAttributes Attributes);
    }

    public interface ISBDCommand2 : ISBDCommand
    {
        new string Name { get; set; }
    }

    public interface ISBDCommandButton : ISBDCommand
    {
        string Caption { get; set; }
        string ToolTip { get; set; }
        bool Checked { get; set; }
    }

    public interface ISBDCommandLabel : ISBDCommand
    {
        string Caption { get; set; }
        uint ForeColor { get; set; }
        uint BackColor { get; set; }
        DALRONOLabelAlignment Alignment { get; set; }
        bool Bold { get; set; }
    }

    public interface ISBDCommandImage : ISBDCommand
    {
    }

    public interface ISBDCommandProgressBar : ISBDCommand
    {
        ISBDCommand CancelCommand { get; set; }
        int Max { get; set; }
        int Current { get; set; }
    }

    public interface ISBDCommandWebLink : ISBDCommandButton
    {
        string Target { get; set; }
    }

    public interface ISBDCommandWebLinkUrl : ISBDCommandWebLink
    {
        DALRONOWindowType Style { get; set; }
    }

    public interface ISBDCommandWebLinkDownload : ISBDCommandWebLink
    {
        string Destination { get; set; }
    }

    /// <summary>Makes the control that a custom-control command shows.</summary>
    public interface ISBDCustomControlFactory
    {
    }

    public interface ISBDCommandCustomControl : ISBDCommand
    {
        ISBDCustomControlFactory Factory { get; set; }
    }

    public interface ISBDCommands
    {
        int Count { get; }
        ISBDCommand get_Item(ref object index);
        void Add(ISBDCommand command, ref object before);
        void Remove(ref object value);
        void Clear();
    }

    public interface ISBDOption
    {
        ISBDCommand Command { get; }
        bool BeginGroup { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        ISBDOptions Children { get; }
    }

    public interface ISBDOptions
    {
        int Count { get; }
        ISBDOption get_Item(ref object index);
        ISBDOption Add(ISBDCommand Command, ref object Before);
        void Remove(ref object value);
        void Clear();
    }

    public interface ISBDMenuService : ISBDService
    {
        ISBDOptions Options { get; }
    }

    public interface ISBDImageService : ISBDService
    {
        void LoadFromStream(IStream Stream, string[] Commands, int Width, int Height, DALRONOImageState State);
    }

    public interface ISBDWindowSite
    {
    }

    public interface ISBDWindowBase
    {
        IntPtr hWnd { get; }
        string Name { get; }
        int HelpContext { get; }
        ISBDWindowSite Site { get; set; }
        void OnActivate(ISBDWindow Prev);
        void OnDeactivate(ISBDWindow Next);
    }

    public interface ISBDWindow : ISBDWindowBase
    {
    }

    public interface ISBDWindow2 : ISBDWindow
    {
        bool CanSubclass { get; }
    }

    public interface ISBDWindows
    {
        int Count { get; }
        ISBDWindow get_Item(ref object index);
        void Add(ISBDWindow Window, DALRONOWindowType Type, ref object Before);
        void Remove(ref object Value);
    }

    public interface ISBDWindowManagerService : ISBDService
    {
        ISBDWindows Windows { get; }
        ISBDWindow ActiveWindow { get; set; }
    }

    /// <summary>Kinds of command; the DALRONO_CMD_NORMAL name is the button's older one.</summary>
    public enum DALRONOCommandType
    {
        COMMAND_TYPE_BUTTON = 0,
        DALRONO_CMD_NORMAL = 0,
        COMMAND_TYPE_BUTTON_POPUP,
        COMMAND_TYPE_LABEL,
        COMMAND_TYPE_IMAGE,
        COMMAND_TYPE_PROGRESS,
        COMMAND_TYPE_WEBLINK,
        COMMAND_TYPE_WEBLINK_FILE,
        COMMAND_TYPE_WEBLINK_URL,
        COMMAND_TYPE_WEBLINK_URL_EX,
        COMMAND_TYPE_WEBLINK_DOWNLOAD,
        COMMAND_TYPE_WEBLINK_URL_FILE,
        COMMAND_TYPE_WEBLINK_URL_FILE_EX,
        COMMAND_TYPE_CUSTOM_CONTROL
    }

    /// <summary>Where a window goes; the e* and DALRONO_* names are older names of the same values.</summary>
    public enum DALRONOWindowType
    {
        WINDOW_DOCKED = 0,
        eDesktop = 0,
        DALRONO_WINDOW_NORMAL = 0,
        WINDOW_CHILD = 1,
        eUndocked = 1
    }

    public enum DALRONOImageState
    {
        dalronoISNormal = 0,
        dalronoISDisabled = 1,
        dalronoISHot = 2
    }

    public enum DALRONOLabelAlignment
    {
        LABEL_ALIGNMENT_LEFT = 0,
        LABEL_ALIGNMENT_CENTRE = 1,
        LABEL_ALIGNMENT_RIGHT = 2
    }
}
