/*
 * Defines three cloneable entities: a postal address, contact details, and a bank account that
 * holds one of each. The account's constructor creates empty nested objects, so a new account
 * never starts with a null Address or ContactDetails. The account's Clone copies its scalar fields
 * through an object initializer. It then passes its own freshly created nested objects, together
 * with the source's, to Entity.NestedClone, and stores what comes back. The address and contact
 * Clone methods copy only string references; strings are immutable, so sharing them with the
 * original is harmless.
 */
#region using

using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
	public class AddressEntity : IEntity, System.ICloneable
	{
		public AddressEntity()
		{
		}

		public virtual string Line1
		{
			get;
			set;
		}

		public virtual string Line2
		{
			get;
			set;
		}
		public virtual string Line3
		{
			get;
			set;
		}
		public virtual string Line4
		{
			get;
			set;
		}
		public virtual string Line5
		{
			get;
			set;
		}
		public virtual string Postcode
		{
			get;
			set;
		}
		public virtual object Clone()
		{
			AddressEntity ret = new AddressEntity
								{
									Line1 = this.Line1,
									Line2 = this.Line2,
									Line3 = this.Line3,
									Line4 = this.Line4,
									Line5 = this.Line5,
									Postcode = this.Postcode
								};
			return ret;
		}

	}

	public class BankAccountEntity : IEntity, System.ICloneable
	{
		public BankAccountEntity()
		{
			// Placeholder sort code for a new account; Clone overwrites it with the source's value
			// in its initializer.
			this.SortCode = "00-00-00";
			// Creating both nested objects here matters to Clone, which hands these new instances
			// to Entity.NestedClone as the targets.
			this.ContactDetails = new ContactDetailsEntity();
			this.Address = new AddressEntity();
		}

		public virtual string SortCode
		{
			get;
			set;
		}
		public virtual string AccountNumber
		{
			get;
			set;
		}
		public virtual string AccountName
		{
			get;
			set;
		}
		public virtual string BankName
		{
			get;
			set;
		}
		public virtual BankAccountType AccountType
		{
			get;
			set;
		}
		public virtual string RollNumber
		{
			get;
			set;
		}
		public virtual string BACSReference
		{
			get;
			set;
		}
		public virtual string IBAN
		{
			get;
			set;
		}
		public virtual string BIC
		{
			get;
			set;
		}
		public virtual AddressEntity Address
		{
			get;
			set;
		}

		public virtual ContactDetailsEntity ContactDetails
		{
			get;
			set;
		}

		public virtual object Clone()
		{
			BankAccountEntity ret = new BankAccountEntity
									{
										SortCode = this.SortCode,
										AccountNumber = this.AccountNumber,
										AccountName = this.AccountName,
										BankName = this.BankName,
										AccountType = this.AccountType,
										RollNumber = this.RollNumber,
										BACSReference = this.BACSReference,
										IBAN = this.IBAN,
										BIC = this.BIC
									};
			// ret.Address is still the empty AddressEntity built by the constructor at this point.
			// The result of NestedClone replaces it, and ContactDetails is handled the same way on
			// the next line.
			ret.Address = (AddressEntity)Entity.NestedClone(ret.Address, this.Address, true);
			ret.ContactDetails = (ContactDetailsEntity)Entity.NestedClone(ret.ContactDetails, this.ContactDetails, true);
			return ret;
		}
	}

	public class ContactDetailsEntity : IEntity, System.ICloneable
	{
		public ContactDetailsEntity()
		{
		}

		public virtual string Telephone
		{
			get;
			set;
		}
		public virtual string Fax
		{
			get;
			set;
		}
		public virtual string Email
		{
			get;
			set;
		}
		public virtual object Clone()
		{
			ContactDetailsEntity ret = new ContactDetailsEntity
									   {
										   Telephone = this.Telephone,
										   Fax = this.Fax,
										   Email = this.Email
									   };
			return ret;
		}

	}
}
