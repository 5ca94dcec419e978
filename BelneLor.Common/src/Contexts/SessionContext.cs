/*
 * Binds one session object to a thread through a named thread-local slot and lets child threads
 * share it. Reading Context on a thread with an empty slot builds a new session. The new session
 * takes the next ID, stores itself in that slot and records the thread as its main thread. Child
 * threads join with AssociateInChildThread and must each leave through
 * RemoveSessionContextFromCurrentThread before the main thread may leave. SetData and GetData keep
 * a name-to-value table under a per-instance lock, and work only on a thread whose slot holds this
 * same session.
 */
using System;
using System.Collections;
using System.Threading;
using BelneLor.Common.Exceptions;
using BelneLor.Common.Locking;

namespace BelneLor.Common.Contexts
{
	public sealed class SessionContext
	{
		private const string DATA_SLOT_NAME = "SessionContext";
		/// <summary>
		/// Shared by every instance and changed only inside GetNextID under its lock, so IDs start
		/// at 0 and rise by one per session.
		/// </summary>
		private static int _sNextContextID = 0;
		private static LockingObject _sNextIDLock = LockingObject.CreateNew();

		private LocalDataStoreSlot	_oLocalDataStoreSlot;
		private Thread				mainThread;
		private Hashtable			_oChildThreadAssociations = new Hashtable(5);
		private Hashtable			_oData = new Hashtable(20);
		private int					_iContextID;
		private LockingObject		_oObjectToLockAgainst = LockingObject.CreateNew();

		private SessionContext()
		{
			//Assign and increment context ID
			_iContextID = GetNextID();

			//Attach to the main thread
			AttachToCurrentThread(this);
		}

		private LocalDataStoreSlot	LocalDataStoreSlot
		{
			get { return _oLocalDataStoreSlot; }
			set { _oLocalDataStoreSlot = value; }
		}

		public bool IsAlive
		{
			get { return (mainThread != null); }
		}

		public bool HasChildThreads
		{
			get { return (_oChildThreadAssociations.Count > 0); }
		}
    
		public bool IsMainThread
		{
			get
			{
				return(Thread.CurrentThread.Equals(mainThread));
			}
		}

		public static void AttachToCurrentThread(SessionContext context)
		{
			lock (context)
			{
				//Setup TLS stuff
				LocalDataStoreSlot slot = Thread.GetNamedDataSlot(DATA_SLOT_NAME);
				context.LocalDataStoreSlot = slot;
				Thread.SetData(slot, context);
				
				//Store main thread
				context.mainThread = Thread.CurrentThread;
			}
		}

		public static void AssociateInChildThread(SessionContext context)
		{
			lock (context._oObjectToLockAgainst)
			{
				Thread childThread = Thread.CurrentThread;
				LocalDataStoreSlot slot = Thread.GetNamedDataSlot(DATA_SLOT_NAME);
				
				//Force assignment to correct context - this would just create a new one otherwise
				Thread.SetData(slot, context);    
				
				// Keyed by thread, so associating the same child thread twice without removing it
				// first makes Hashtable.Add throw.
				context._oChildThreadAssociations.Add(childThread, slot);
			}
		}

		/// <summary>
		/// Gets the context for the current thread.
		/// </summary>
		public static SessionContext Context
		{
			get
			{
				object oReturn = Thread.GetData(Thread.GetNamedDataSlot(DATA_SLOT_NAME));
				if(oReturn == null)
				{
					// The constructor attaches the new session to this thread, so later reads of
					// Context here return the same object.
					oReturn = new SessionContext();
				}
				return oReturn as SessionContext;
			}
		}

		/// <summary>
		/// Clears the context data.
		/// </summary>
		public void Clear()
		{
			if (_oData != null)
				_oData.Clear();
		}

		public void RemoveSessionContextFromCurrentThread()
		{
			lock(_oObjectToLockAgainst)
			{
				Thread currentThread = Thread.CurrentThread;

				if (IsMainThread) 
				{
					// The main thread may leave only after every child thread has removed itself;
					// otherwise an exception is raised and nothing changes.
					if (_oChildThreadAssociations.Count > 0)
					{
						ExceptionManager.Throw(new ContextAccessException("The Context cannot be disassociated with a thread until disassociated from all child threads."));
					}
					RemoveSessionContextFromMainThread();
				} 
				else 
				{
					if (!IsAlive) 
					{
						ExceptionManager.Throw(new ContextAccessException("The Context is not associated with a thread and therefore cannot be removed from a thread."));
					}
					// Clears only this child thread's slot; the session stays attached to its main
					// thread.
					Thread.SetData(LocalDataStoreSlot, null);
					_oChildThreadAssociations.Remove(currentThread);
				}
			}
		}

		private void RemoveSessionContextFromMainThread()
		{
			lock(_oObjectToLockAgainst)
			{
				Thread.SetData(LocalDataStoreSlot, null);
				// The named slot is shared by every session in the process, so it is kept.
				LocalDataStoreSlot = null;
				mainThread = null;
			}
		}

		public void SetData(string name, object value)
		{
			CheckContextAccessedOnCorrectThread();

			lock (_oObjectToLockAgainst)
			{
				_oData[name] = value;
			}
		}
		
		public object GetData(string name)
		{
			CheckContextAccessedOnCorrectThread();
			lock (_oObjectToLockAgainst)
			{
				return _oData[name];
			}
		}

		private static int GetNextID()
		{
			int retValue = 0;
			lock(_sNextIDLock)
			{
				retValue = _sNextContextID;
				_sNextContextID++;
			}
			return retValue;
		}

		public override bool Equals(object obj)
		{
			// Sessions are equal when their IDs match, and GetHashCode returns that ID, so hashing
			// agrees with Equals.
			return ((obj is SessionContext) && (((SessionContext)obj)._iContextID == _iContextID));
		}

		public override int GetHashCode()
		{
			return _iContextID;
		}

		private void CheckContextAccessedOnCorrectThread()
		{
			// The != compares references. On a thread without a session, reading Context creates
			// and attaches a new one, so this check then throws.
			if (SessionContext.Context != this)
				ExceptionManager.Throw(new ContextAccessException("The Context is being accessed on a thread which is it not the Session for."));
		}
	}
}
