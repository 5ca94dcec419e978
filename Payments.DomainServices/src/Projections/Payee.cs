/*
 * Models a payments creditor, keyed by a PaymentsCreditorIdentifier that holds a GUID string in
 * "N" format. Bank accounts, payments and the association come through IPayeeNavigation on each
 * call. Tags are kept in a SerializableTag and exposed as a "Name:value" string that Tags reads
 * and writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using SDK.CrossCutting;
using SDK.DomainServices;
using Payments.DomainServices.Interfaces;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region Payee_Tags

/*
 * Tags string structure - see http://en.wikipedia.org/wiki/Topic-based_nomenclature
 * Tag1,Tag2,...,TagN - where tag = [Topic]:[SubTopic]:[...]:[Nth Sub-Level Topic(Topic:Subtopic:...:Nth Sub-Level Topic)]
 */
#endregion

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class Payee : PayeeBase<PaymentsCreditorIdentifier>
	{
		private readonly CreditorType _payeeType;
		private SerializableTag _tagsObject;

		public Payee(IState state, CreditorType payeeType = CreditorType.Employee, string guid = null)
			: base(state)
		{
			// A blank or null guid gets a new 32-digit hex GUID, so every Payee has a UUID string
			// from construction.
			UID = (IIdentifier)new PaymentsCreditorIdentifier { UUID = !string.IsNullOrEmpty(guid) ? guid : Guid.NewGuid().ToString("N") };
			_payeeType = payeeType;
		}

		public override Type EntityType
		{
			get
			{
				return typeof(PaymentsCreditorEntity);
			}
		}

		public override CreditorType CreditorType
		{
			get
			{
				return _payeeType;
			}
		}

		public SerializableTag TagsObject
		{
			get
			{
				if (_tagsObject == null)
				{
					// Created on first use, so Tags never meets a null object.
					_tagsObject = new SerializableTag();
				}
				return _tagsObject;
			}
		}

		public string Tags
		{
			get
			{
				return TagsObject.ToString();
			}
			set
			{
				// FromString only sets the names it finds. Assigning null or "" leaves earlier tag
				// values in place.
				TagsObject.FromString(value);
			}
		}

		public string CRN { get; set; }
		public string Note { get; set; }

		public bool IsMessageSuppressed
		{
			get;
			set;
		}

		public IPayeeNavigation Navigation
		{
			get
			{
				return base.Navigation as IPayeeNavigation;
			}
		}

		public override object Clone()
		{
			// No guid is passed, so the clone gets a new GUID and a different UID from the
			// original. IsMessageSuppressed is not copied.
			return new Payee(State, CreditorType)
			{
				FirstName = FirstName,
				LastName = LastName,
				Address1 = Address1,
				Address2 = Address2,
				Address3 = Address3,
				Address4 = Address4,
				PostalCode = PostalCode,
				City = City,
				Country = Country,
				CRN = CRN,
				Note = Note,
				Tags = Tags
			};
		}

		public ICollection<Payment> Payments()
		{
			return Navigation.Payments();
		}

		public IPayeeAssociation PaymentsAssociation()
		{
			return Navigation.PaymentsAssociation();
		}

		/// <summary>
		/// The 'PRIME' bank account for a payee
		/// </summary>
		public PayeeBankAccount PrimaryBankAccount
		{
			get
			{
				// Throws unless exactly one Primary account exists.
				return Navigation.BankAccounts().Single(ba => ba.AccountPriority == BankAccountPriority.Primary);
			}
		}

		/// <summary>
		/// The 'SECONDARY' bank account for a payee is optional so might be NULL
		/// </summary>
		public PayeeBankAccount SecondaryBankAccount
		{
			get
			{
				// Returns null when there is no secondary account, but throws
				// InvalidOperationException if more than one is marked Secondary.
				return Navigation.BankAccounts().SingleOrDefault(ba => ba.AccountPriority == BankAccountPriority.Secondary);
			}
		}

		public override void LoadBankAccounts()
		{
			// Replaces the list with a fresh one from the navigation each time it runs.
			BankAccounts = Navigation.BankAccounts().Select(ba => (IPayeeBankAccount)ba).ToList();
		}

		public virtual Guid? UUID
		{
			get
			{
				var typedId = UID as PaymentsCreditorIdentifier;
				if (typedId == null || typedId.UUID == null)
				{
					return null;
				}
				// Throws FormatException for a non-"N" string, whereas GetUUID below returns null
				// for the same input.
				return Guid.ParseExact(typedId.UUID, "N");
			}
		}

		public override Guid? GetUUID()
		{
			var typedId = UID as PaymentsCreditorIdentifier;
			Guid uuid;
			if (typedId != null && Guid.TryParseExact(typedId.UUID, "N", out uuid))
			{
				return uuid;
			}
			return null;
		}
	}

	[Serializable]
	public class SerializableTag
	{
		/// <summary>
		/// Commas separate tags and colons separate a property name from its value.
		/// </summary>
		private const char _del = ',', _sep = ':';

		public string CompanyGuid { get; set; }

		public override string ToString()
		{

			StringBuilder s = new StringBuilder();
			// Every public property is visited, but the `as string` cast skips non-string ones.
			// Null or empty values are left out altogether.
			foreach (PropertyInfo item in typeof(SerializableTag).GetProperties())
			{
				string val = item.GetValue(this, null) as string;
				if (!string.IsNullOrEmpty(val))
				{
					if (s.Length != 0)
					{
						s.Append(_del);
					}
					// A CompanyGuid of "abc" gives "CompanyGuid:abc"; a second tag would follow
					// after a comma.
					s.Append(string.Format("{0}{1}{2}", item.Name, _sep, val));
				}
			}

			string str = s.ToString();
			// Returns null rather than an empty string when there are no tags.
			return string.IsNullOrEmpty(str) ? null : str;
		}

		public void FromString(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return;
			}
			string[] tags = str.Split(_del);
			foreach (string tag in tags)
			{
				// A value holding a comma or colon splits into the wrong parts and is dropped when
				// read back.
				string[] item = tag.Split(_sep);
				// Pieces without exactly one colon are skipped.
				if (item.Length == 2)
				{
					PropertyInfo prop = typeof(SerializableTag).GetProperty(item[0]);
					// Names with no matching property are ignored.
					if (prop != null)
					{
						prop.SetValue(this, item[1], null);
					}
				}
			}
		}
	}
}
