/*
 * Signals that a required machine value could not be read; the report records it as a retrieval
 * error.
 */
using System;

namespace CalbeTro.Platform.Support.DataProvider
{
	public class DataRetrievalException : ApplicationException
	{	
		public DataRetrievalException(string message) : base(message)
		{
		}
		
		public DataRetrievalException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
