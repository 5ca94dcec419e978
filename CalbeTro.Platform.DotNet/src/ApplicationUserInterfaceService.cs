/*
 * Adapter that Application registers as an internal service. The host calls its activation,
 * message, lifecycle and command methods, and each one is forwarded to the owning Application's
 * counterpart; Name and Attributes are also read from the application.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTroCommon;
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for ApplicationUserInterfaceService.
	/// </summary>
	internal class ApplicationUserInterfaceService : ISBDApplicationUserInterfaceService
	{
		private string			_strMessage;
		private Application		_oApplication = null;
		private ISBDServiceSite	_oSite;
		
		/// <summary>
		/// A null application is logged as critical but still stored; the constructor does not
		/// throw.
		/// </summary>
		internal ApplicationUserInterfaceService(Application application)
		{
			if (application == null)
			{
				_strMessage = "application NULL in CalbeTro.Platform.DotNet.ApplicationUserInterfaceService(Application application)";
				DALRONOLogger.Log(LogLevel.LOG_CRITICAL_ERROR, _strMessage);
			}
			_oApplication = application;
		}

		#region ISBDApplicationUserInterfaceService Members

		public void OnActivate(ISBDApplication Previous)
		{
			_oApplication.OnActivate(Previous);
		}

		public bool PreTranslateMessage(ref tagSBDMSG message)
		{
			return _oApplication.PreTranslateMessage(ref message);
		}

		/// <summary>
		/// Idle notifications are accepted and ignored.
		/// </summary>
		public void OnIdle()
		{
		}

		#endregion

		#region ISBDService Members

		/// <summary>
		/// Fixed identifier under which Application.GetService finds this service among its
		/// internal services.
		/// </summary>
		public System.Guid Identifier{get{return DALRONO_CLSID.CalbeTroPlatform_ApplicationUserInterface_Service;}}

		public void Shutdown()
		{
			_oApplication.Shutdown();
		}

		public ISBDAttributes Attributes{get{return _oApplication.Attributes;}}

		public string Name{get{return _oApplication.Name;}}

		public void Startup()
		{
			_oApplication.Startup();
		}

		public object InvokeCommand(ISBDCommand Command, ISBDAttributes Attributes)
		{
			return _oApplication.InvokeCommand(Command, Attributes);
		}

		#endregion

		#region ISBDServiceProvider Members

		/// <summary>
		/// Unlike the other members, this resolves through the service's own site rather than the
		/// application, so Site must be set first.
		/// </summary>
		public ISBDService GetService(System.Guid Identifier)
		{
			return _oSite.GetService(Identifier);
		}

		#endregion

		#region ISBDComponent Members

		public ISBDServiceSite Site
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

		public void OnDeactivate(ISBDApplication Next)
		{
			_oApplication.OnDeactivate(Next);
		}

		#endregion

	}
}
