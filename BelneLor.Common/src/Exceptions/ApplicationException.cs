/*
 * Carries an optional error number beside the usual message and inner exception; numbered
 * constructors chain into the three-argument one, and the other constructors leave Number at 0.
 */
using System;

namespace BelneLor.Common.Exceptions
{
	[Serializable]
	public class ApplicationException : System.ApplicationException 
	{
		public ApplicationException()
		{}

		public ApplicationException( string message ) : base( message )
		{}

		public ApplicationException( string message, Exception innerException) : base( message, innerException )
		{}

		/// <summary>
		/// innerException must not be null, because its Message is read to build this exception's
		/// message.
		/// </summary>
		public ApplicationException( int number, Exception innerException ) : this( number, innerException.Message, innerException )
		{}

		public ApplicationException( int number, string message ) : this( number, message, null )
		{}

		public ApplicationException( int number, string message, Exception innerException ) : this ( message, innerException )
		{
			_iNumber = number;
		}

		public int Number
		{
			get { return _iNumber; }
		}

		private int _iNumber;
	}
}
