// Stand-in for the native platform UI library's command coclasses (CalbeTroPlatformUI, a tlbimp
// assembly of the native desktop, not in the tree). A module creates them, fills them in and adds
// them to the host's command collection; invoking one hands it, with its attributes, to the
// owning application's ApplicationUserInterface service, as the host does.
using System;
using System.Collections;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;

namespace CalbeTroPlatformUI
{
    /// <summary>The attribute bag a host command carries.</summary>
    internal class CommandAttributes : ISBDAttributes2
    {
        private readonly Hashtable _map = new Hashtable();

        public object this[string Name] { get { return _map[Name]; } }
        public int Count { get { return _map.Count; } }
        public void Add(string Name, ref object Value) { if (!_map.ContainsKey(Name)) _map.Add(Name, Value); }
        public void Remove(string Name) { _map.Remove(Name); }
        public void Clear() { _map.Clear(); }
        public IEnumerator GetEnumerator() { return _map.GetEnumerator(); }

        public string[] Keys
        {
            get
            {
                string[] keys = new string[_map.Count];
                _map.Keys.CopyTo(keys, 0);
                return keys;
            }
        }
    }

    public abstract class CCommandClass : ISBDCommand2
    {
        /// <summary>CLSID of the application user-interface service the host routes commands to.</summary>
        private static readonly Guid ApplicationUserInterfaceService = new Guid("B695D237-F4AF-4D02-9574-4C5401D5A01C");

        private ISBDAttributes _attributes = new CommandAttributes();

        public ISBDApplication Application { get; set; }
        public string Name { get; set; }
        public ISBDAttributes Attributes { get { return _attributes; } set { _attributes = value; } }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public string HotKey { get; set; }
        public int HelpContext { get; set; }

        public object InvokeCommand(ISBDAttributes Attributes)
        {
            if (Application == null || !Enabled)
            {
                return null;
            }
            ISBDApplicationUserInterfaceService service = Application.GetService(ApplicationUserInterfaceService) as ISBDApplicationUserInterfaceService;
            return service == null ? null : service.InvokeCommand(this, Attributes);
        }
    }

    public class CCommandButtonClass : CCommandClass, ISBDCommandButton
    {
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public bool Checked { get; set; }
    }

    public class CCommandButtonPopupClass : CCommandButtonClass
    {
    }

    public class CCommandLabelClass : CCommandClass, ISBDCommandLabel
    {
        public string Caption { get; set; }
        public uint ForeColor { get; set; }
        public uint BackColor { get; set; }
        public DALRONOLabelAlignment Alignment { get; set; }
        public bool Bold { get; set; }
    }

    public class CCommandImageClass : CCommandClass, ISBDCommandImage
    {
    }

    public class CCommandProgressBarClass : CCommandClass, ISBDCommandProgressBar
    {
        public ISBDCommand CancelCommand { get; set; }
        public int Max { get; set; }
        public int Current { get; set; }
    }

    public class CCommandWebLinkUrlClass : CCommandButtonClass, ISBDCommandWebLinkUrl
    {
        public string Target { get; set; }
        public DALRONOWindowType Style { get; set; }
    }

    public class CCommandWebLinkUrlFileClass : CCommandWebLinkUrlClass
    {
    }

    public class CCommandWebLinkDownloadClass : CCommandButtonClass, ISBDCommandWebLinkDownload
    {
        public string Target { get; set; }
        public string Destination { get; set; }
    }

    public class CCommandCustomControlClass : CCommandClass, ISBDCommandCustomControl
    {
        public ISBDCustomControlFactory Factory { get; set; }
    }
}
