/*
 * Defines an exception type for garbage-collection errors, whose constructors pass their message
 * and inner exception straight to ApplicationException.
 */
using System;

namespace BelneLor.Common.Exceptions
{
	[Serializable]
	public class GarbageCollectionException : ApplicationException
	{
		public GarbageCollectionException() : base() 
		{
		}
		public GarbageCollectionException(string message) : base(message) 
			
		{
		}
		public GarbageCollectionException(string message, Exception innerException): base(message, innerException) 
			
		{
		}
		/// <summary>
		/// The message is read from innerException, so a null innerException throws before the base
		/// constructor runs.
		/// </summary>
		public GarbageCollectionException(int number, Exception innerException): base(innerException.Message, innerException) 
			
		{
		}
	}
}
