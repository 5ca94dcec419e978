/*
 * Gathers several exceptions under one ApplicationException whose message is fixed when it is
 * constructed, and pairs each exception with the object it came from. Add wraps a single exception
 * in a ContainedException and appends it to the shared ContainedExceptionCollection. When the
 * exception passed to Add is itself a ContainerException, its entries are merged in flat, so the
 * list is never nested. IsEmpty reports whether anything has been added.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Exceptions
{
	[Serializable]
		#region ContainerException : ApplicationException
		public class ContainerException :ApplicationException
		{
		#region Fields
		private ContainedExceptionCollection _oInnerExceptions;
		#endregion
		#region Constructors
		public ContainerException ( string message) : base( message)
		{
			this._oInnerExceptions = new ContainedExceptionCollection();
		}
		#endregion
		#region Add
		/// <summary>
		/// A nested ContainerException is not stored as one entry; its entries are copied over
		/// instead. A null innerException fails the 'is' test, so it is stored as a
		/// ContainedException holding null.
		/// </summary>
		public void Add( object source, Exception innerException)
		{
			if( innerException is ContainerException)
			{
				this.Add( (ContainerException) innerException);
				return;
			}
			this._oInnerExceptions.Add ( new ContainedException( source , innerException) );
		}


		/// <summary>
		/// AddRange copies the other container's entries as they are at this moment. Entries added
		/// to it later do not show up here.
		/// </summary>
		public void Add( ContainerException innerExceptions)
		{
			this._oInnerExceptions.AddRange( innerExceptions.InnerExceptions );
		}
		#endregion

		#region InnerExceptions
		public ContainedExceptionCollection InnerExceptions
		{
			get
			{
				return this._oInnerExceptions;
			}
		}
		#endregion

		#region IsEmpty
		public bool IsEmpty
		{
			get
			{
				return this._oInnerExceptions.Count == 0;
			}
		}
		#endregion

		#region ContainedExceptionCollection : ArrayList
		[Serializable]
		public class ContainedExceptionCollection : ArrayList
		{
			#region Constructors
			public ContainedExceptionCollection()
			{
			}
			#endregion

			#region Indexers
			/// <summary>
			/// This indexer only hides ArrayList's indexer and is read-only. Writes, or reads
			/// through an ArrayList reference, use the base indexer. An item that is not a
			/// ContainedException throws InvalidCastException when read here.
			/// </summary>
			public new ContainedException this[ int index]
			{
				get
				{
					return (ContainedException) base[index];
				}
			}
			#endregion
		}
		#endregion

		#region ContainedException
		[Serializable]
		public class ContainedException
		{
				#region Fields
				private Exception _oInnerException;
				private object _oSource;
				#endregion
				#region Constructors
				public ContainedException( object source, Exception innerException)
				{
					this._oSource = source;
					this._oInnerException = innerException;
				}
				#endregion

				#region InnerException
				public Exception InnerException
				{
					get
					{
						return this._oInnerException;
					}
				}
				#endregion

				#region Source
				public object Source
				{
					get
					{
						return this._oSource;
					}
				}
				#endregion
		}
		#endregion
	}
	#endregion
}
