using System;

namespace BelneLor.Common.Locking
{
	#region Summary
	//
	//	For obtaining a mutex lock
	#endregion
	#region Class: LockingObject
	public sealed class LockingObject 
	{
	
		#region Contructor (s)
		/// <summary>
		/// The constructor is private, so instances come only from CreateNew.
		/// </summary>
		private LockingObject () 
		{
		
		}
		#endregion

		#region StaticMethods

		/// <summary>
		/// Creates a new Locking Object to use for obtaining exclusive app level locks.
		/// </summary>
		/// <returns>Empty Locking Object to be used for leveraging the EnterLock pattern</returns>        
		public static LockingObject CreateNew() 
		{
			// Each call returns a distinct object, and that distinct identity is what makes it
			// usable as a lock target.
			return new LockingObject();
		}
		#endregion

	}
	#endregion
}
