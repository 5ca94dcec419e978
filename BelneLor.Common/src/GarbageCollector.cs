/*
 * Forces full garbage collections either on demand or from one background thread that repeats
 * every given delay until asked to stop. A static lock guards the thread field and the shared run
 * flag. The worker rereads the flag under that lock after each sleep-and-collect cycle, so a stop
 * takes effect only after the current sleep ends. Starting twice, or stopping when no thread was
 * started, goes through ExceptionManager.Throw.
 */
using System;
using System.Threading;

using BelneLor.Common.Exceptions;
using BelneLor.Common.Locking;

namespace BelneLor.Common
{
	public sealed class GarbageCollector
	{
		private static LockingObject _oLockObject = LockingObject.CreateNew();
		
		private static Thread _oGarbageCollectionThread;

		private TimeSpan _oTimeDelay;
		private static bool _bRunCollection;

		private GarbageCollector(TimeSpan delay) 
		{
			_oTimeDelay = delay;
			_bRunCollection = true;
		}

		public static void CollectGarbage()
		{
			// Three collect-and-wait rounds let objects released by finalizers in one round be
			// reclaimed in the next.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		public static void StartGarbageCollection(TimeSpan delay)
		{
			lock (_oLockObject) 
			{
				if (_oGarbageCollectionThread == null) 
				{
					GarbageCollector garbage = new GarbageCollector(delay);
					_oGarbageCollectionThread = new Thread(new ThreadStart(garbage.StartCollection));
					_oGarbageCollectionThread.Start();
				}
				else 
				{
					ExceptionManager.Throw(new GarbageCollectionException("The garbage collection thread has already been started."));
				}
			}
		}

		private void StartCollection()
		{
			bool runCollection;
			lock (_oLockObject) 
			{
				runCollection = _bRunCollection;
			}

			while (runCollection) 
			{
				Thread.Sleep(_oTimeDelay);
				CollectGarbage();
				lock (_oLockObject) 
				{
					runCollection = _bRunCollection;
				}
			}
		}

		public static void StopGarbageCollection()
		{
			lock (_oLockObject) 
			{
				if (_oGarbageCollectionThread != null) 
				{
					_bRunCollection = false;
				}
				else 
				{
					ExceptionManager.Throw(new GarbageCollectionException("The garbage collection thread has already been started."));
				}
			}
		}
	}
}
