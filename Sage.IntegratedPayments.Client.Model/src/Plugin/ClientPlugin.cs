/*
 * Abstract base for a client plug-in whose public Name, Description, Configure and Connect members
 * each forward to a protected hook, so a subclass must supply only its name and how a session is
 * opened.
 */
using System;

namespace Sage.IntegratedPayments.Client.Model.Plugin
{
	public abstract class ClientPlugin : ISIPSClientPlugIn
	{
		protected abstract string OnGetName();
		protected abstract ISIPSClientPlugInSession OnConnect(IntPtr parent);

		protected ClientPlugin()
		{
		}

		public string Name
		{
			get { return OnGetName(); }
		}

		public string Description
		{
			get { return OnGetDescription(); }
		}

		public void Configure(IntPtr parent)
		{
			OnConfigure(parent);
		}

		public ISIPSClientPlugInSession Connect(IntPtr parent)
		{
			return OnConnect(parent);
		}

		protected virtual string OnGetDescription()
		{
			return string.Empty;
		}
		
		protected virtual void OnConfigure(IntPtr parent)
		{
		}

		#region IDispose

		/// <summary>
		/// Calls the virtual Dispose(bool) with true, which does nothing unless a subclass
		/// overrides it.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		#endregion
	}
}
