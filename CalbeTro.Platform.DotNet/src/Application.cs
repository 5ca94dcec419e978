/*
 * Base class that a concrete application derives from to plug into the host. It owns its own
 * attribute set and a list of internal services, and answers service lookups from that list before
 * asking the host site. The constructor registers an ApplicationUserInterfaceService, which
 * forwards host calls such as activation, message pre-translation and command invocation back to
 * the virtual methods here, and it loads an optional splash bitmap into the attributes. Derived
 * classes build their UI through RegisterCommands, then AddOptions and the image helpers, all of
 * which reach the host UI service through GetService. RegisterCommands binds each command to a
 * handler method, and InvokeCommand later calls that method by reflection.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using CalbeTroCommon;
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	public abstract partial class Application : ISBDApplication, ISBDApplicationUpdateDetailsService
	{
		/// <summary>
		/// Scratch buffer for the last error message, which is built once and then sent to both
		/// loggers.
		/// </summary>
		private string _strMessage;
		/// <summary>
		/// _oSite is the host application site used for service lookups. _oServiceSite is a
		/// separate field, used only by the two explicit Site properties at the end of the class.
		/// </summary>
		private ISBDApplicationSite _oSite = null;
		private ISBDServiceSite _oServiceSite = null;
		/// <summary>
		/// Services this application supplies itself. GetService searches them before the site, so
		/// a service registered here takes precedence for its identifier.
		/// </summary>
		private Services _oInternalServices = null;
		private Attributes _oAttributes = null;

		public Application()
		{
			_oInternalServices = new Services();
			_oAttributes = new Attributes();

			// Set default window title
			this.WindowTitle = Name;

			// Register internal services
			// Methods may be overridden by derived classes if they
			// wish to supply their own service implementations, e.g.
			// to handle events directly and not via the OnService Methods
			RegisterService(new ApplicationUserInterfaceService(this));


			//check for splash screen and try to load it
			if (SplashScreen != null)
			{
				// LoadSplashScreen raises ArgumentOutOfRangeException when the resource is missing
				// or is not a bitmap. It is logged here so that a bad splash resource does not
				// stop construction.
				try
				{
					LoadSplashScreen(SplashScreen);
				}
				catch(ArgumentOutOfRangeException argEx)
				{
					_strMessage = "CalbeTro.Platform.DotNet.Application: ArgumentOutOfRangeException from LoadSplashScreen, Exception: "+argEx.Message;
					ExceptionLogger.LogError(_strMessage);
					DALRONOLogger.Log(LogLevel.LOG_ERROR, _strMessage);
				}
			}
		}

		#region ISBDApplication Members

		public abstract System.Guid Identifier{get;}

		public abstract string Name{get;}

		public ISBDAttributes Attributes
		{
			get
			{
				return _oAttributes;
			}
		}

		public virtual void Shutdown(){}

		/// <summary>
		/// Runs a full collection, waits for finalizers, then collects again so that objects
		/// released by those finalizers are reclaimed too. Site calls this when the host detaches.
		/// </summary>
		private void Cleanup()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		public virtual void Startup(){}
		
		/// <summary>
		/// Returns a hit from the internal services directly and otherwise asks the host site. The
		/// result is null when neither has the identifier, when no site is attached, or when the
		/// site throws ArgumentException, which is logged rather than propagated.
		/// </summary>
		public ISBDService GetService(System.Guid Identifier)
		{
			// Boxed because the collection's indexer takes its key by reference as an object.
			object oID = Identifier;
			ISBDService oResult = _oInternalServices.get_Item(ref oID);
			
			if (oResult != null) return oResult;
			
			try
			{
				if (this._oSite != null)
				{
					oResult = this._oSite.GetService(Identifier);
				}
			}
			catch(ArgumentException argEx)
			{
				_strMessage = "CalbeTro.Platform.DotNet.Application.GetService: _oSite.GetService, Exception: "+argEx.Message;
				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(LogLevel.LOG_ERROR, _strMessage);
			}

			return oResult;
		}

		public ISBDApplicationSite Site
		{
			get
			{
				return _oSite;
			}
			set
			{
				// Only a real change is acted on, so assigning the same site again does nothing.
				// Detaching with null triggers Cleanup.
				if (_oSite != value)
				{
					_oSite = value;

					if (_oSite == null) Cleanup();
				}
			}
		}	
	
		#endregion

		#region Protected Methods

		/// <summary>
		/// Adds to the internal list that GetService consults first.
		/// </summary>
		protected void RegisterService(ISBDService service)
		{
			_oInternalServices.Add(service);
		}
		
		/// <summary>
		/// Creates one UI command per descriptor, copies its common and type-specific settings,
		/// binds its handler method and adds it to the host UI service's command collection.
		/// GetCommand later searches that collection by name.
		/// </summary>
		protected void RegisterCommands(CommandDescriptor[] commands)
		{
			// Register Commands
			foreach (CommandDescriptor CommandHolder in commands)
			{
				ISBDCommand oCommand;
				// Chooses the concrete command class from the descriptor type. Both URL variants
				// share one class, and so do both URL-file variants.
				switch(CommandHolder.Type)
				{
					case DALRONOCommandType.COMMAND_TYPE_BUTTON				:	oCommand = new CalbeTroPlatformUI.CCommandButtonClass() as ISBDCommand;		break;
					case DALRONOCommandType.COMMAND_TYPE_BUTTON_POPUP		:	oCommand = new CalbeTroPlatformUI.CCommandButtonPopupClass() as ISBDCommand;	break;
					case DALRONOCommandType.COMMAND_TYPE_LABEL				:	oCommand = new CalbeTroPlatformUI.CCommandLabelClass() as ISBDCommand;		break;
					case DALRONOCommandType.COMMAND_TYPE_IMAGE				:	oCommand = new CalbeTroPlatformUI.CCommandImageClass() as ISBDCommand;		break;
					case DALRONOCommandType.COMMAND_TYPE_PROGRESS			:	oCommand = new CalbeTroPlatformUI.CCommandProgressBarClass() as ISBDCommand;	break;
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL		:
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_EX		:	oCommand = new CalbeTroPlatformUI.CCommandWebLinkUrlClass() as ISBDCommand;	break;
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_DOWNLOAD	:	oCommand = new CalbeTroPlatformUI.CCommandWebLinkDownloadClass() as ISBDCommand; break;
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_FILE	:
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_FILE_EX	:	oCommand = new CalbeTroPlatformUI.CCommandWebLinkUrlFileClass() as ISBDCommand; break;
					case DALRONOCommandType.COMMAND_TYPE_CUSTOM_CONTROL		:	oCommand = new CalbeTroPlatformUI.CCommandCustomControlClass() as ISBDCommand; break;
						
					// Deprecated Types
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK			:
					case DALRONOCommandType.COMMAND_TYPE_WEBLINK_FILE		:
					// Deprecated and unknown types return from the whole method rather than
					// skipping the entry, so any descriptors after one of them in the array are
					// not registered.
					default												:	return;
				}

				((ISBDCommand2)oCommand).Name	=	CommandHolder.Name;
				oCommand.Application	=	this;
				oCommand.Visible		=	CommandHolder.Visible;
				oCommand.Enabled		=	CommandHolder.Enabled;
				oCommand.HotKey			=	CommandHolder.HotKey;
				oCommand.HelpContext	=	CommandHolder.HelpContext;

				// The checks below are independent ifs, not else-ifs, so a command that implements
				// several of these interfaces gets every matching block.
				if (oCommand is ISBDCommandButton)
				{
					((ISBDCommandButton)oCommand).Caption = CommandHolder.Caption;
					((ISBDCommandButton)oCommand).ToolTip = CommandHolder.ToolTip;
				}
				// Labels always start with fore colour 0 and left alignment. The back colour
				// expression ORs -1 with the transparent ARGB value, which always yields -1,
				// stored as 0xFFFFFFFF.
				if (oCommand is ISBDCommandLabel)
				{
					((ISBDCommandLabel)oCommand).Caption	=	CommandHolder.Caption;
					((ISBDCommandLabel)oCommand).ForeColor	=	0;
					((ISBDCommandLabel)oCommand).BackColor	=	(uint)(-1 | Color.Transparent.ToArgb());
					((ISBDCommandLabel)oCommand).Alignment	=	DALRONOLabelAlignment.LABEL_ALIGNMENT_LEFT;
				}
				// The cancel command is looked up by name among commands already registered, so it
				// must come earlier in the array or from an earlier call. Otherwise, or when the
				// name is null, CancelCommand is null.
				if (oCommand is ISBDCommandProgressBar)
				{
					((ISBDCommandProgressBar)oCommand).Max					=	CommandHolder.Max;
					((ISBDCommandProgressBar)oCommand).Current				=	0;
					ISBDUserInterfaceService oUIService	=	(ISBDUserInterfaceService)this.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
					string strID										=	CommandHolder.CancelCommand;
					((ISBDCommandProgressBar)oCommand).CancelCommand		=	this.GetCommand(strID);
				}
				if (oCommand is ISBDCommandWebLink)
				{
					((ISBDCommandWebLink)oCommand).Target					=	CommandHolder.Target;
				}
				if (oCommand is ISBDCommandWebLinkUrl)
				{
					((ISBDCommandWebLinkUrl)oCommand).Style					=	CommandHolder.Style;
				}
				if (oCommand is ISBDCommandWebLinkDownload)
				{
					((ISBDCommandWebLinkDownload)oCommand).Destination		= CommandHolder.Destination;
				}
				if (oCommand is ISBDCommandCustomControl)
				{
					// A null factory leaves the command's own factory untouched.
					if (CommandHolder.CustomControlFactory != null)
						((ISBDCommandCustomControl)oCommand).Factory = CommandHolder.CustomControlFactory;
				}

				// The named method must be a public method of the concrete class taking
				// (ISBDCommand, ISBDAttributes). If none matches, no handler is stored, and
				// InvokeCommand later returns null for this command.
				if (CommandHolder.Method != null)
				{
					System.Reflection.MethodInfo oMethodInfo = this.GetType().GetMethod(CommandHolder.Method, new Type[] { typeof(ISBDCommand), typeof(ISBDAttributes) });
					if (oMethodInfo != null)
					{
						object oValue = oMethodInfo;
						// Stored under the COMMAND_METHOD key, which InvokeCommand reads back.
						oCommand.Attributes.Add(Command.COMMAND_METHOD, ref oValue);
					}
				}

				object oKey = null;
				UIService.Commands.Add(oCommand, ref oKey);
			}
		}

		/// <summary>
		/// Adds an option for each descriptor and recurses into Children with the new option's own
		/// child collection, building a tree of any depth. A descriptor whose command name is null
		/// or not registered is skipped together with its children. BeginGroup is only ever set to
		/// true, and a Width or Height of -1 leaves the option's default.
		/// </summary>
		protected void AddOptions(ISBDOptions collection, OptionDescriptor[] options)
		{
			foreach (OptionDescriptor OptionsHolder in options)
			{
				ISBDCommand oCommand = GetCommand(OptionsHolder.Command);
				if (oCommand != null)
				{
					object oKey = null;
					ISBDOption oOption = collection.Add(oCommand, ref oKey);
					if (OptionsHolder.BeginGroup) oOption.BeginGroup = true;
					if (OptionsHolder.Width != -1) oOption.Width = OptionsHolder.Width;
					if (OptionsHolder.Height != -1) oOption.Height = OptionsHolder.Height;
					if (OptionsHolder.Children != null)
					{
						AddOptions(oOption.Children, OptionsHolder.Children);
					}
				}
			}
		}

		/// <summary>
		/// Wraps the form for the host window manager and adds it as a child window when hosted is
		/// true, otherwise as a docked window.
		/// </summary>
		protected void ShowWindow(System.Windows.Forms.IWin32Window form, bool hosted)
		{
			ISBDWindowManagerService oWindowManager = (ISBDWindowManagerService)this.UIService.GetService(DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service);
			WindowWrapper oWrapper = new WindowWrapper(oWindowManager, form);
			object oKey = null;
			oWindowManager.Windows.Add(oWrapper, hosted ? DALRONOWindowType.WINDOW_CHILD : DALRONOWindowType.WINDOW_DOCKED, ref oKey);
		}
		#endregion
		#region Splash Screen Support

		/// <summary>
		/// Manifest resource name of a splash bitmap, or null for none. It is read from the base
		/// constructor, so an override runs before the derived class's constructor body.
		/// </summary>
		protected virtual string SplashScreen
		{
			get { return null;}
		}

		/// <summary>
		/// Opens the resource from the concrete class's assembly, decodes it and stores it under
		/// the "SplashScreen" attribute. Attributes.Add ignores existing names, so only the first
		/// stored image is kept. The stream is closed in every case.
		/// </summary>
		void LoadSplashScreen(string resource)
		{
			System.IO.Stream oStream = GetType().Assembly.GetManifestResourceStream(resource);
			if (oStream == null)
			{
				throw new ArgumentOutOfRangeException("resource", "Resource name must be fully qualified name of an embedded resource, e.g. \"CalbeTro.ApplicationName.ResourceName.bmp\", in the assembly " + GetType().Assembly.Location);
			}

			try
			{
				System.Drawing.Bitmap oImage = System.Drawing.Image.FromStream(oStream) as System.Drawing.Bitmap;
				if (oImage == null)
				{
					throw new ArgumentOutOfRangeException("resource", "Resource must contain a valid bitmap image");
				}

				object oValue = new ImageWrapper(oImage);
				Attributes.Add("SplashScreen", ref oValue);
			}
			finally
			{
				oStream.Close();
			}
		
		}
		#endregion

		#region Resource Images

		/// <summary>
		/// Register images from the given file and associate them with the given commands.  Intended to be called from the 
		/// constructor of concrete subclasses.
		/// </summary>
		/// <param name="filename">The name of an image file to load</param>
		/// <param name="commands">An array of command names to use the images</param>
		/// <param name="state">The state to use the images in</param>
		protected void RegisterImages(string filename, string[] commands, DALRONOImageState state)
		{
			// FileShare.Read lets other readers keep the file open meanwhile. The stream is
			// disposed once the images are registered.
			using (System.IO.FileStream oStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
			{
				RegisterImages(oStream, commands, state);
			}
		}

		/// <summary>
		/// Register images from the given resource and associate them to the given commands.  Intended to be called from the 
		/// constructor of concrete subclasses.
		/// </summary>
		/// <param name="resource">The full path of the resource to extract.  E.G. "CalbeTro.ApplicationName.ResourceName.bmp" </param>
		/// <param name="commands">An array of command names to use the images</param>
		/// <param name="state">The state to use the images in</param>
		protected void RegisterResourceImages(string resource, string[] commands, DALRONOImageState state)
		{	
			// Resource names resolve against the assembly of the concrete subclass, not this
			// library.
			System.IO.Stream oStream = GetType().Assembly.GetManifestResourceStream(resource);
			if (oStream == null)
			{
				throw new System.ArgumentOutOfRangeException("resource", "Resource name must be fully qualified name of resource, e.g. CalbeTro.ApplicationName.ResourceName.bmp");
			}		
		
			try
			{
				RegisterImages(oStream, commands, state);
			}
			finally
			{
				oStream.Close ();
			}
		}

		/// <summary>
		/// Internal helper method.
		/// </summary>
		protected void RegisterImages(System.IO.Stream stream, string[] commands, DALRONOImageState state)
		{
			// The image is decoded only to learn its height. The stream is then rewound to this
			// recorded start so the raw bytes can be copied, which requires a stream that supports
			// Position and Length.
			long lPosition = stream.Position;
			using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
			{
				//try to make this work after having read the image data from a stream
				stream.Position = lPosition;

				// Example: a stream at position 10 with length 1010 gives lLength 1000. The loop
				// keeps calling Read until all 1000 bytes are in bData, because a single Read may
				// return fewer.
				long lLength = stream.Length - stream.Position; // stream pointer may not be at start
				byte[] bData = new byte[lLength];

				long iAmountRead = 0;
				while (iAmountRead < lLength)
				{
					iAmountRead += stream.Read(bData, (int)iAmountRead, (int)(lLength - iAmountRead));
				}

				// Create CSimpleByteStream to wrap bitmap
				CSimpleByteStream oStream = new CalbeTroCommon.CSimpleByteStreamClass();
				((ISimpleByteStream)oStream).Data = bData;
				// Register with Image service
				ISBDImageService oImageService = (ISBDImageService)UIService.GetService(DALRONO_CLSID.CalbeTroPlatform_Image_Service);
				// The image service receives the raw bytes, the command names and the decoded
				// height in both size arguments.
				oImageService.LoadFromStream((CalbeTroPlatformUIInterfaces.IStream)oStream, commands, img.Height, img.Height, state);
			}
		}
		#endregion

		#region Window Manager Support

		/// <summary>
		/// Last title set, kept so that OnActivate can apply it again.
		/// </summary>
		string _strTitle;
		public string WindowTitle
		{
			set
			{
				_strTitle = value;
				// While inactive the title is only stored; it reaches the host window on the next
				// activation.
				if (Active)
				{
					Interop.SetWindowText(UIService.hWnd, value);
				}
			}

			get
			{
				return _strTitle;
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Set by OnActivate and cleared by OnDeactivate; false until the first activation.
		/// </summary>
		private bool _bActive;
		public bool Active
		{
			get
			{
				return _bActive;
			}
		}

		/// <summary>
		/// A registered command by name, or null for a null or unknown name.
		/// </summary>
		protected ISBDCommand GetCommand(string name)
		{
			if (name == null) return null;
			object oKey = name;
			return UIService.Commands.get_Item(ref oKey);
		}

		/// <summary>
		/// Resolved through GetService on every access. Unless a derived class registers its own
		/// service under this identifier, the result comes from the host site and is null while no
		/// site is attached.
		/// </summary>
		protected CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService UIService
		{
			get
			{
				return (CalbeTroPlatformUIInterfaces.ISBDUserInterfaceService)this.GetService(MelvoMex.DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
			}
		}

		public virtual void OnActivate(ISBDApplication Previous)
		{
			// _bActive is set before the title is reassigned, so the setter's Active check passes
			// and the stored title is pushed to the host window.
			_bActive = true;
			WindowTitle = WindowTitle;
		}

		/// <summary>
		/// Gives WinForms message filters, then the control owning the target handle, a chance to
		/// consume the host's message. When one does, its result is copied into lResult and true
		/// tells the host the message was handled.
		/// </summary>
		public virtual bool PreTranslateMessage(ref tagSBDMSG message)
		{
			System.Windows.Forms.Message oMessage = System.Windows.Forms.Message.Create(message.hWnd, 
				(int)message.message, 
				new System.IntPtr((int)message.wParam),
				new System.IntPtr(message.lParam));

			if (System.Windows.Forms.Application.FilterMessage(ref oMessage))
			{
				message.lResult = oMessage.Result.ToInt32();
				return true;
			}

			// Check for controls which may wish to pre process the message
			System.Windows.Forms.Control oPreProcessControl = System.Windows.Forms.Control.FromChildHandle(message.hWnd);
			if (oPreProcessControl != null)
			{
				if (oPreProcessControl.PreProcessMessage(ref oMessage))
				{
					message.lResult = oMessage.Result.ToInt32();
					return true;
				}
			}

			return false;
		}

		public virtual object	InvokeCommand(ISBDCommand Command, ISBDAttributes Attributes)
		{
			// The MethodInfo was stored by RegisterCommands. It is invoked on this instance with
			// the command and the caller's attributes, and its return value is passed back. A
			// command without a bound method yields null.
			System.Reflection.MethodInfo oMethodInfo = (System.Reflection.MethodInfo)Command.Attributes[DotNet.Command.COMMAND_METHOD];
			if (oMethodInfo != null)
			{
				return oMethodInfo.Invoke(this, new object[] { Command, Attributes });
			}
			return null;
		}

		public virtual void OnDeactivate(ISBDApplication Next)
		{
			_bActive = false;
		}

		#endregion

		#region ISBDApplicationUpdateDetailsService Members

		/// <summary>
		/// Form the GetUpdateDetails output by overriding this method and calling the base implementation.
		/// </summary>
		/// <param name="Attributes"></param>
		protected virtual void OnGetUpdateDetails(ISBDAttributes Attributes)
		{
		}

		#endregion

		#region ISBDApplicationUpdateDetailsService Members

		/// <summary>
		/// Host entry point that forwards to OnGetUpdateDetails so that derived classes fill the
		/// attributes.
		/// </summary>
		void ISBDApplicationUpdateDetailsService.GetUpdateDetails(ISBDAttributes Attributes)
		{
			OnGetUpdateDetails(Attributes);
		}

		/// <summary>
		/// Both explicit Site properties read and write the same _oServiceSite field, so setting
		/// either one changes both.
		/// </summary>
		ISBDServiceSite CalbeTroPlatformUIInterfaces.ISBDApplicationUpdateDetailsService.Site
		{
			get
			{
				return _oServiceSite;
			}
			set
			{
				this._oServiceSite = value;
			}
		}

		#endregion

		#region ISBDService Members

		ISBDServiceSite CalbeTroPlatformInterfaces.ISBDService.Site
		{
			get
			{
				return _oServiceSite;
			}
			set
			{
				this._oServiceSite = value;
			}
		}

		#endregion
	}
}
