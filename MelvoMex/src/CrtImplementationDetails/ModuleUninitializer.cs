/*
 * Keeps a process-wide stack of EventHandler callbacks and runs them when the AppDomain unloads or
 * the process exits. The static constructor creates the lock before the single instance. That
 * instance's constructor subscribes SingletonDomainUnload to both AppDomain events. Callers then
 * register callbacks through AddHandler on that instance. Pushing and running both take _lock, so
 * another thread cannot push a callback while the stack is being walked.
 */
using System;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
	internal class ModuleUninitializer : Stack
	{
		private static Object _lock;

		internal static ModuleUninitializer _ModuleUninitializer;
		
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();

				Monitor.Enter(_lock, ref lockTaken);
				RuntimeHelpers.PrepareDelegate(handler);
				
				Push(handler);
			}
			finally
			{
				if (lockTaken) Monitor.Exit(_lock);
			}
		}

		[SecurityCritical] static ModuleUninitializer()
		{
			_lock = new Object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler handler = new EventHandler(SingletonDomainUnload);
			
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}

		[SecurityCritical, PrePrepareMethod]
		private void SingletonDomainUnload(Object source, EventArgs arguments)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();

				Monitor.Enter(_lock, ref lockTaken);
							
				// Stack enumeration yields the most recently pushed handler first, so callbacks
				// run in reverse order of registration.
				foreach (EventHandler handler in this)
				{
					handler(source, arguments);
				}
			}
			finally
			{
				if (lockTaken) Monitor.Exit(_lock);
			}
		}
	}
}
