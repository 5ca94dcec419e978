/*
 * Contract for a client plug-in that can be configured and connected to open a session.
 */
using System;

namespace Sage.IntegratedPayments.Client.Model.Plugin
{
	public interface ISIPSClientPlugIn
	{
		string Name { get; }

		string Description { get; }

		void Configure(IntPtr parent);

		ISIPSClientPlugInSession Connect(IntPtr parent);
	}
}
