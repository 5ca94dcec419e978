/*
 * An ApplicationException for database failures that can carry the SQL command text and a handled
 * flag, both of which can be set after construction.
 */
using System;

namespace BelneLor.Common.Exceptions
{
	#region DatabaseException
	[Serializable]
	public class DatabaseException : ApplicationException
	{
		#region Fields
		/// <summary>
		/// SQLCommandText starts as an empty string, not null.
		/// </summary>
		private string _strCommandText = string.Empty;
		private bool _bExceptionHandled;
		#endregion
		#region Constructors
		public DatabaseException(string message , Exception innerException) : base (message,innerException)
		{
		}


		/// <summary>
		/// The message is read from innerException, so a null argument throws
		/// NullReferenceException.
		/// </summary>
		public DatabaseException(Exception innerException) : base (innerException.Message,innerException)
		{

		}


		public DatabaseException ( string message ) : base ( message )
		{
		}
		#endregion

		#region ExceptionHandled

		public bool ExceptionHandled
		{
			get
			{
				return _bExceptionHandled;
			}
			set
			{
				_bExceptionHandled = value;
			}
		}
		#endregion


		#region SQLCommandText

		public string SQLCommandText
		{
			get
			{
				return _strCommandText;
			}
			set
			{
				_strCommandText = value;
			}
		}
		#endregion
	}
	#endregion
}
