/*
 * Adapts a WinForms window handle to the platform window interfaces. It reports title and
 * visibility changes to the window site and removes itself from the window manager's collection
 * when the form closes. Event hooks are attached only when the handle is a Form; for any other
 * IWin32Window the wrapper just exposes the handle. A null service or handle is logged and then
 * stored as given.
 */
using System;
using CalbeTroPlatformUIInterfaces;
using System.Windows.Forms;
using CalbeTroPlatformInterfaces;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// A .Net implementation of ISBDWindow.
	/// </remarks>
	public class WindowWrapper : ISBDWindow, ISBDWindowBase, ISBDWindow2 
	{
        private     string                     _strMessage;
		private     ISBDWindowManagerService   _oService;
		private     IWin32Window               _oHandle;
		private     Form                       _oForm;
		private     ISBDWindowSite             _oSite;
        private     EventHandler               _oClosed;
        private     EventHandler               _oTextChanged;
        private     EventHandler               _oVisibleChanged;

	    private     int _helpContext;

		public WindowWrapper(ISBDWindowManagerService service, IWin32Window handle) 
		{
            // Check for a null argument---------------------------------------
            if (service == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "service NULL in CalbeTro.Platform.DotNet.WindowWrapper(ISBDWindowManagerService service, IWin32Window handle)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
            if (handle == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "handle NULL in CalbeTro.Platform.DotNet.WindowWrapper(ISBDWindowManagerService service, IWin32Window handle)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
            _oService = service;
			_oHandle = handle;
			// Null when the handle is not a Form; the handlers are attached only when this cast
			// succeeds, so they use _oForm unchecked.
			_oForm = handle as Form;		

			// Hook up OnClosed from forms
			if (_oForm != null)
			{
                // The delegates are kept in fields so winForm_Closed can detach the same instances
                // it attached.
                _oClosed = new EventHandler(winForm_Closed);
                _oForm.Closed += _oClosed;

                _oTextChanged = new EventHandler(winForm_TextChanged);
                _oForm.TextChanged += _oTextChanged;

			    _oVisibleChanged = new EventHandler(winForm_VisibleChanged);
			    _oForm.VisibleChanged += _oVisibleChanged;
			}
		}

        public void SetHelp(int id)
        {
            _helpContext = id;
        }

        /// <summary>
        /// Detaches handlers, then removes this wrapper from the manager's Windows collection,
        /// passing itself as the ref key.
        /// </summary>
        private void winForm_Closed( Object sender, EventArgs e )
		{
            _oForm.Closed -= _oClosed;
            _oForm.TextChanged -= _oTextChanged;

            object closedObj = this;
			_oService.Windows.Remove( ref closedObj ); 
		}

        private void winForm_TextChanged( Object sender, EventArgs e )
        {
            // A notification is sent only when the site also implements ISBDPropertyNotify; with
            // no site set, title changes are dropped.
            ISBDPropertyNotify notifySink = _oSite as ISBDPropertyNotify;
            if (notifySink != null)
                notifySink.OnPropertyChanged( this, new PropertyChangedDetails( 3 /* ISBDWindow_TITLE */ ));
        }

        private void winForm_VisibleChanged( Object sender, EventArgs e )
        {
            // Same pattern as the title handler, but with identifier 1 for visibility.
            ISBDPropertyNotify notifySink = _oSite as ISBDPropertyNotify;
            if ( notifySink != null )
                notifySink.OnPropertyChanged( this, new PropertyChangedDetails( 1 /* ISBDWindow_VISIBLE*/ ));
        }

		public IntPtr hWnd
		{
			get 
            {
                if ( _oForm != null )
                {
                    // A disposed form yields IntPtr.Zero instead of reading its Handle.
                    if ( _oForm.IsDisposed )
                        return System.IntPtr.Zero;
                }
                return _oHandle.Handle;
			}
		}

        public string Name
        {
            get
            {
                // The name is the handle's value as decimal text, so handle 0x1A2B gives "6699";
                // there is no disposal check here.
                return _oHandle.Handle.ToString();
            }
        }

		public int HelpContext
		{
			get
			{
				// Holds whatever SetHelp last stored and is 0 until it is called.
				return _helpContext;
			}
		}

		public ISBDWindowSite Site 
		{
			get 
			{ 
				return _oSite; 
				}
			set 
			{
				_oSite = value; 
				} 
		}

		public void OnActivate( ISBDWindow Prev )
		{
			// Shows a hidden form on activation; non-Form handles and forms that are already
			// visible are left alone.
			if (_oForm != null && !_oForm.Visible)
				 _oForm.Show();
		}
		
		public void OnDeactivate( ISBDWindow Next )
		{
		}

	    #region ISBDWindow2 Members
        /// <summary>
        /// Always false, and implemented explicitly, so it is reachable only through ISBDWindow2.
        /// </summary>
        bool ISBDWindow2.CanSubclass
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Carries only the changed property's id; get_Item returns null and Parent reports no
        /// parent.
        /// </summary>
        class PropertyChangedDetails : ISBDPropertyNotifyDetails
		{
			// ID of the property that has changed.
			int _iIdentifier;

			public PropertyChangedDetails( int identifier )
			{
				_iIdentifier = identifier;
			}
        
			public object get_Item( string Name ) 
			{
				return null; 
			}
        
			public int Identifier 
			{
				get { 
					return _iIdentifier; 
					}
			}
        
			public void Parent( out object Source, out ISBDPropertyNotifyDetails Details )
			{
				// there is no parent
				Source = null;
				Details = null;
			}
		}
	}
}
