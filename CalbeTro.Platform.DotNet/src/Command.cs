/*
 * Base for the command objects. It holds a command's name, type, visibility, enabled state, hot
 * key, help context and badge flag, and every setter raises a property-change notification through
 * the base class. Name and Type are fixed at construction. InvokeCommand first lets the host UI
 * service observe or veto the call. It then dispatches to the application's
 * ApplicationUserInterfaceService, which ends in Application.InvokeCommand running the bound
 * handler.
 */
using System;
using CalbeTroCommon;
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for Command.
	/// </summary>
	public class Command : NotifyObject, ISBDCommand
	{
		private string _strMessage;
		private ISBDApplication	_oApplication = null;

		private string _strName;
		private ISBDAttributes _oAttributes = null;
		private bool _bVisible;
		private string _strHotKey;
		private bool _bEnabled;
		private int _iHelpContext;
		private DALRONOCommandType _eType;
		/// <summary>
		/// HelpContext and GoldBadge are not constructor parameters; they start at 0 and false.
		/// </summary>
		private bool _bGoldBadge;

		//
		// Internal use only
		//
		internal Command(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, CalbeTroPlatformUIInterfaces.DALRONOCommandType type)
		{
			// A null application is logged as critical but not rejected.
			if (application == null)
			{
				_strMessage = "CalbeTro.Platform.DotNet.application NULL in Command(ISBDApplication application, string name, bool visible, bool enabled, string hotkey, DALRONOCommandType type)";
				DALRONOLogger.Log(LogLevel.LOG_CRITICAL_ERROR, _strMessage);
			}
			_oApplication	=	application;
			_oAttributes	=	new Attributes();

			_strName		=	name;
			_bVisible		=	visible;
			_bEnabled		=	enabled;
			_strHotKey		=	hotkey;
			_eType			=	type;
		}

		/// <summary>
		/// Attribute key under which Application stores the handler's MethodInfo and later reads it
		/// back.
		/// </summary>
		internal const string COMMAND_METHOD = "{AB3042BE-2AEE-437e-B5A6-8501861BE1ED}";
	
		#region ISBDCommand Members

		public ISBDApplication Application
		{
			get
			{
				return _oApplication;
			}
			set
			{
				_oApplication = value;
				OnPropertyChanged("Application", value);
			}
		}

		public string Name
		{
			get
			{
				return _strName;
			}
		}

		public ISBDAttributes Attributes
		{
			get
			{
				return _oAttributes;
			}
			set
			{
				_oAttributes = value;
				OnPropertyChanged("Attributes", value);
			}
		}

		public bool Visible
		{
			get
			{
				return _bVisible;
			}
			set
			{
				_bVisible = value;
				OnPropertyChanged("Visible", value);
			}
		}

		public string HotKey
		{
			get
			{
				return _strHotKey;
			}
			set
			{
				_strHotKey = value;
				OnPropertyChanged("HotKey", value);
			}
		}

		public bool Enabled
		{
			get
			{
				return _bEnabled;
			}
			set
			{
				_bEnabled = value;
				OnPropertyChanged("Enabled", value);
			}
		}

		public int HelpContext
		{
			get
			{
				return _iHelpContext;
			}
			set
			{
				_iHelpContext = value;
				OnPropertyChanged("HelpContext", value);
			}
		}

		public bool GoldBadge
		{
			get
			{
				return _bGoldBadge;
			}
			set
			{
				_bGoldBadge = value;
				OnPropertyChanged("GoldBadge", value);
			}

		}

		public CalbeTroPlatformUIInterfaces.DALRONOCommandType Type
		{
			get
			{
				return _eType;
			}
		}

		/// <summary>
		/// The parameter named Attributes is the caller's set, not this command's own property. It
		/// is wrapped with the command in a parameter set for the notification, and passed
		/// unchanged to the handler.
		/// </summary>
		public object	InvokeCommand(ISBDAttributes Attributes)
		{
			try
			{
				ISBDService oService = _oApplication.GetService(DALRONO_CLSID.CalbeTroPlatform_UserInterface_Service);
				// This is a hard cast: a service lacking ISBDOperationNotify throws, the exception
				// is logged below, and invocation still continues. A null service skips
				// notification.
				ISBDOperationNotify oOperationNotify = (ISBDOperationNotify)oService;
				ISBDOperationNotify2 oOperationNotify2 = oService as ISBDOperationNotify2;
				if (oOperationNotify != null)
				{
					// Create param attributes
					ISBDAttributes oParamAttributes = new Attributes();
					object par = this;
					object parAttributes = Attributes;
					oParamAttributes.Add("Command",ref par);
					oParamAttributes.Add("Attributes",ref parAttributes);

					// Notify user interface service
					if (oOperationNotify2 != null)
					{
						if (oOperationNotify2.OnOperationInvokedEx(DALRONOOperationType.OPERATION_TYPE_COMMAND_INVOKE, par, oParamAttributes) == false)
						{
							// Query NO!
							return null;
						}
					}
					else
						oOperationNotify.OnOperationInvoked(DALRONOOperationType.OPERATION_TYPE_COMMAND_INVOKE, par, oParamAttributes);
				}

			}
			catch(Exception ex)
			{
				_strMessage = "CalbeTro.Platform.DotNet.Command.InvokeCommand: Exception: "+ex.Message;
				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(LogLevel.LOG_ERROR, _strMessage);
			}

			// Reached after notification or after a logged failure. Returns null when the
			// application has no such service.
			ISBDApplicationUserInterfaceService oIface = (ISBDApplicationUserInterfaceService)_oApplication.GetService(DALRONO_CLSID.CalbeTroPlatform_ApplicationUserInterface_Service);
			if (oIface != null)
				return oIface.InvokeCommand(this, Attributes);
			return null;
		}
		#endregion
	}
}
