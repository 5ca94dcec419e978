/*
 * Stores a list of integer type references in an array whose length each constructor fixes. The
 * subclasses set lengths of 49, 49, 14 and 10. Clone allocates a new array of the same length and
 * copies it element by element, so the clone never shares the array with the original.
 */
#region using

using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
	public class CustomReportsEntity : IEntity, System.ICloneable
	{
		public CustomReportsEntity()
		{
			// A one-element array only supports TypeReference0. TypeReference1 indexes element 1
			// and throws IndexOutOfRangeException when the length is below 2.
			this.TypeReference = new int[1];
		}

		public CustomReportsEntity( int arraySize )
		{
			this.TypeReference = new int[arraySize];
		}

		public virtual int[] TypeReference
		{
			get;
			set;
		}

		public virtual int TypeReference0
		{
			get
			{
				return this.TypeReference[0];
			}
			set
			{
				this.TypeReference[0] = value;
			}
		}

		public virtual int TypeReference1
		{
			get
			{
				return this.TypeReference[1];
			}
			set
			{
				this.TypeReference[1] = value;
			}
		}

		public virtual object Clone()
		{
			// The clone is always a plain CustomReportsEntity. For example, cloning a
			// CustomLoansEntity gives a base instance with 10 copied elements.
			CustomReportsEntity ret = new CustomReportsEntity( this.TypeReference.Length );

			for ( int i = 0; i < this.TypeReference.Length; i++ )
			{
				ret.TypeReference[i] = this.TypeReference[i];
			}
			return ret;
		}
	}

	public class CustomPaymentsEntity : CustomReportsEntity
	{
		public CustomPaymentsEntity()
			: base( 49 )
		{
		}
	}

	public class CustomDeductionsEntity : CustomReportsEntity
	{
		public CustomDeductionsEntity()
			: base( 49 )
		{
		}
	}

	public class CustomAttachmentsEntity : CustomReportsEntity
	{
		public CustomAttachmentsEntity()
			: base( 14 )
		{
		}
	}

	public class CustomLoansEntity : CustomReportsEntity
	{
		public CustomLoansEntity()
			: base( 10 )
		{
		}
	}

}
