/*
 * Translates between the program's own names and enums for telephones, emails, addresses, gender
 * and marital status and the entries of SxpServiceIdentifiers.SxpTypeValues. Each entry pairs an
 * SxpTypes key with a string identifier (Key) and a Guid (Value). The Get...Id methods go from a
 * common name or enum to a service identifier. The ...FromServiceId methods go back the other way:
 * string overloads match the string identifier and Guid overloads match the Guid. The methods
 * share only that table, and every one returns null when nothing matches.
 */
using System;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
	public static class CommonIdentifierHelpers
	{
		/// <summary>
		/// Case guards run top to bottom, and the first name equal to one of the two telephone
		/// names, ignoring case, wins. The result is the entry's Guid as a string, whereas
		/// GetEmailTypeId returns the string identifier. Work telephones have no case here.
		/// </summary>
		public static string GetTelephoneTypeId(string name)
		{
			switch (name)
			{
				case var s when string.Compare(s, CommonNames.PersonalTelephone, true) == 0:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PersonalHomeTelephone1].Value.ToString();
				case var s when string.Compare(s, CommonNames.MobileTelephone, true) == 0:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateMobile1].Value.ToString();
			}

				return null;
		}

		/// <summary>
		/// Uses the same case-insensitive matching as GetTelephoneTypeId but returns the entry's
		/// string identifier (Key).
		/// </summary>
		public static string GetEmailTypeId(string name)
		{
			switch (name)
			{
				case var s when string.Compare(s, CommonNames.OnlineServiceEmail, true) == 0:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.WorkEmailAddress1].Key;
				case var s when string.Compare(s, CommonNames.PersonalEmail, true) == 0:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateEmailAddress1].Key;
			}

			return null;
		}

		/// <summary>
		/// A null status and any enum value without a case below both give null.
		/// </summary>
		public static string GetMaritalStatusId(MaritalStatus? maritalStatus)
		{
			if (maritalStatus == null)
			{
				return null;
			}
			switch (maritalStatus.Value)
			{
				case MaritalStatus.Single:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatusSingle].Key;
				case MaritalStatus.Other:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatus_Other].Key;
				case MaritalStatus.Widowed:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatusWidowed].Key;
				case MaritalStatus.Married:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatusMarried].Key;
				case MaritalStatus.Divorced:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatusDivorced].Key;
				case MaritalStatus.CivilPartnership:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MaritalStatus_CivilPartnership].Key;
				default:
					return null;
			}
		}

		/// <summary>
		/// Compares the identifier, ignoring case, with the string Key of the home, mobile and work
		/// telephone entries in that order.
		/// </summary>
		public static string GetTelephoneCommonNameFromServiceId(string telephoneId)
		{
			switch (telephoneId)
			{
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PersonalHomeTelephone1].Key, true) == 0:
					return CommonNames.PersonalTelephone;
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateMobile1].Key, true) == 0:
					return CommonNames.MobileTelephone;
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.WorkTelephone1].Key, true) == 0:
					return CommonNames.WorkTelephone;
			}

			return null;
		}

		/// <summary>
		/// Needs exact Guid equality with an entry's Value; any other Guid gives null.
		/// </summary>
		public static string GetTelephoneCommonNameFromServiceId(Guid telephoneId)
		{
			switch (telephoneId)
			{
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PersonalHomeTelephone1].Value:
					return CommonNames.PersonalTelephone;
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateMobile1].Value:
					return CommonNames.MobileTelephone;
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.WorkTelephone1].Value:
					return CommonNames.WorkTelephone;
			}

			return null;
		}

		public static string GetEmailCommonNameFromServiceId(string emailId)
		{
			switch (emailId)
			{
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.WorkEmailAddress1].Key, true) == 0:
					return CommonNames.OnlineServiceEmail;
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateEmailAddress1].Key, true) == 0:
					return CommonNames.PersonalEmail;
			}

			return null;
		}

		public static string GetEmailCommonNameFromServiceId(Guid emailId)
		{
			switch (emailId)
			{
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.WorkEmailAddress1].Value:
					return CommonNames.OnlineServiceEmail;
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrivateEmailAddress1].Value:
					return CommonNames.PersonalEmail;
			}

			return null;
		}

		/// <summary>
		/// Resolves the home and bank address identifiers to their common names; the Guid overload
		/// below does the same by exact match.
		/// </summary>
		public static string GetAddressCommonNameFromServiceId(string emailId)
		{
			switch (emailId)
			{
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.HomeAddress].Key, true) == 0:
					return CommonNames.MainAddressName;
				case var n when string.Compare(n, SxpServiceIdentifiers.SxpTypeValues[SxpTypes.BankAddress].Key, true) == 0:
					return CommonNames.BankAddressName;
			}

			return null;
		}

		public static string GetAddressCommonNameFromServiceId(Guid emailId)
		{
			switch (emailId)
			{
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.HomeAddress].Value:
					return CommonNames.MainAddressName;
				case var n when n == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.BankAddress].Value:
					return CommonNames.BankAddressName;
			}

			return null;
		}

		/// <summary>
		/// Searches the whole table, not only the gender entries, and takes the first entry whose
		/// Guid equals genderId.
		/// </summary>
		public static Gender? GetGenderFromServiceId(Guid genderId)
		{
			var gender =
				SxpServiceIdentifiers.SxpTypeValues
					.FirstOrDefault(sxpId => sxpId.Value.Value == genderId);

			// FirstOrDefault yields a default pair (default SxpTypes, null string, empty Guid)
			// when nothing matches, so equality with that default means not found.
			if (!gender.Equals(default(System.Collections.Generic.KeyValuePair<SxpTypes, System.Collections.Generic.KeyValuePair<string, Guid>>)))
			{
				// Only a Male entry gives Male; every other matched entry, whatever its SxpTypes
				// key, gives Female.
				return gender.Key == SxpTypes.Male ? Gender.Male : Gender.Female;
			}

			return null;
		}

		/// <summary>
		/// A null gender and any value other than Female or Male give null.
		/// </summary>
		public static string GetGenderId(Gender? gender)
		{
			if (gender == null)
			{
				return null;
			}
			switch (gender.Value)
			{
				case Gender.Female:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Female].Key;
				case Gender.Male:
					return SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Male].Key;
			}

			return null;
		}

		/// <summary>
		/// Uses the same whole-table search and default-pair test as GetGenderFromServiceId. A Guid
		/// that matches a non-marital entry, such as a gender, falls through the switch and returns
		/// null.
		/// </summary>
		public static MaritalStatus? GetMaritalStatusFromServiceId(Guid maritalStatusId)
		{
			var marital =
				SxpServiceIdentifiers.SxpTypeValues
					.FirstOrDefault(sxpId => sxpId.Value.Value == maritalStatusId);

			if (!marital.Equals(default(System.Collections.Generic.KeyValuePair<SxpTypes, System.Collections.Generic.KeyValuePair<string, Guid>>)))
			{
				switch (marital.Key)
				{
					case SxpTypes.MaritalStatusSingle:
						return MaritalStatus.Single;
					case SxpTypes.MaritalStatus_Other:
						return MaritalStatus.Other;
					case SxpTypes.MaritalStatusWidowed:
						return MaritalStatus.Widowed;
					case SxpTypes.MaritalStatusMarried:
						return MaritalStatus.Married;
					case SxpTypes.MaritalStatusDivorced:
						return MaritalStatus.Divorced;
					case SxpTypes.MaritalStatus_CivilPartnership:
						return MaritalStatus.CivilPartnership;
				}
			}

			return null;
		}
	}
}
