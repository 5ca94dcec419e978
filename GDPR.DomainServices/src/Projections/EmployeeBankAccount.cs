/*
 * Flattens an employee's two bank account records into one projection whose string properties can
 * each be searched. AccountDetails0 holds the primary account and AccountDetails1 the secondary.
 * Every string property below reads one field from one of them and returns string.Empty when the
 * account, or the address or contact block nested in it, is missing. The IncludeInSearch attribute
 * on each of those properties gives the label shown for it, with CheckType.Contains as the check
 * type. Clone carries over only UID and the two account slots, since every other property is
 * computed from them when read.
 */
namespace GDPR.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using GDPR.DomainServices.Attribute;

    /// <summary>
    /// Projected object for the EmployeeBankAccount entity.
    /// </summary>
    public class EmployeeBankAccount : BaseProjectedDomainEntity<EmployeeBankAccountIdentifier>
    {
        /// <summary>
        /// Projected object for the EmployeeBankAccount entity.
        /// </summary>
        /// <param name="state">The state instance for the current operation.</param>
        public EmployeeBankAccount(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the underlying entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType
        {
            // Names EmployeeBankAccountEntity as the entity behind this projection; all the
            // flattened properties read from the two BankAccountEntity slots it exposes here.
            get { return typeof(EmployeeBankAccountEntity); }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // The copy is built with the original's State and keeps its UID, so it refers to the
            // same record. Only the two account slots need assigning because every flattened field
            // is a getter derived from them. Any stored property added to this class must also be
            // added here, or clones will lose it.
            return new EmployeeBankAccount( base.State )
            {
                UID = this.UID,
                AccountDetails0 = this.AccountDetails0,
                AccountDetails1 = this.AccountDetails1
            };
        }

        /// <summary>
        /// Gets the hash code for this instance based upon the entities contained value.
        /// </summary>
        /// <returns>A calculated hash code for the values within this object.</returns>
        public override int GetHashCode()
        {
            // Starts from the 0x25 seed that Employee, EmployeeAppraisal and EmployeeAttachment
            // also use; those then fold their fields in through Hash before returning.
            int hashCode = 0x25;

            return hashCode;
        }
        
        /// <summary>
        /// Primary account slot. Every property labelled "Primary Account" reads through it, and it
        /// may be null, in which case all of them return string.Empty.
        /// </summary>
        public virtual BankAccountEntity AccountDetails0 { get ; set;}
        /// <summary>
        /// Secondary account slot, read by the "Secondary Account" properties under the same null
        /// rule. The two slots are checked independently, so a secondary account can be present
        /// while the primary is null.
        /// </summary>
        public virtual BankAccountEntity AccountDetails1 { get ; set;}

        /// <summary>
        /// Gets the AccountName.
        /// </summary>
        [IncludeInSearch("Primary Account Name", CheckType.Contains)]
        public string AccountDetails0_AccountName
        {
            get
            {
                // Only the account itself is null-checked. If AccountDetails0 exists but its
                // AccountName is null, null is returned rather than string.Empty, so callers must
                // still handle null values.
                return this.AccountDetails0 != null ? this.AccountDetails0.AccountName : string.Empty;
            }
        }

        /// <summary>
        /// Gets the RollNumber.
        /// </summary>
        [IncludeInSearch("Primary Account B/Soc Roll Number", CheckType.Contains)]
        public string AccountDetails0_RollNumber
        {
            get
            {
                return this.AccountDetails0 != null ? this.AccountDetails0.RollNumber : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BACSReference.
        /// </summary>
        [IncludeInSearch("Primary Account BACS Reference", CheckType.Contains)]
        public string AccountDetails0_BACSReference
        {
            get
            {
                return this.AccountDetails0 != null ? this.AccountDetails0.BACSReference : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BankName.
        /// </summary>
        [IncludeInSearch("Primary Account Bank Name", CheckType.Contains)]
        public string AccountDetails0_BankName
        {
            get
            {
                return this.AccountDetails0 != null ? this.AccountDetails0.BankName : string.Empty;
            }
        }

        /// <summary>
        /// Gets the IBAN.
        /// </summary>
        [IncludeInSearch("Primary Account IBAN", CheckType.Contains)]
        public string AccountDetails0_IBAN
        {
            get
            {
                // IBAN and BIC are passed through exactly as stored; no formatting or validation
                // happens in this class.
                return this.AccountDetails0 != null ? this.AccountDetails0.IBAN : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BIC.
        /// </summary>
        [IncludeInSearch("Primary Account BIC", CheckType.Contains)]
        public string AccountDetails0_BIC
        {
            get
            {
                return this.AccountDetails0 != null ? this.AccountDetails0.BIC : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 1.
        /// </summary>
        [IncludeInSearch("Primary Account Address Line 1", CheckType.Contains)]
        public string AccountDetails0_Address_Line1
        {
            get
            {
                // The two checks are joined by && so the account is tested first and Address is
                // never read from a null account. If AccountDetails0 is set but its Address is
                // null, this returns string.Empty; if AccountDetails0 is null, it returns
                // string.Empty without touching Address.
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Line1 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 2.
        /// </summary>
        [IncludeInSearch("Primary Account Address Line 2", CheckType.Contains)]
        public string AccountDetails0_Address_Line2
        {
            get
            {
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Line2 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 3.
        /// </summary>
        [IncludeInSearch("Primary Account Address Line 3", CheckType.Contains)]
        public string AccountDetails0_Address_Line3
        {
            get
            {
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Line3 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 4.
        /// </summary>
        [IncludeInSearch("Primary Account Address Line 4", CheckType.Contains)]
        public string AccountDetails0_Address_Line4
        {
            get
            {
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Line4 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 5.
        /// </summary>
        [IncludeInSearch("Primary Account Address Line 5", CheckType.Contains)]
        public string AccountDetails0_Address_Line5
        {
            get
            {
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Line5 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address Postcode.
        /// </summary>
        [IncludeInSearch("Primary Account Postcode", CheckType.Contains)]
        public string AccountDetails0_Address_Postcode
        {
            get
            {
                // Postcode uses the same guard as the address lines, so an account with no Address
                // yields an empty postcode alongside five empty lines.
                return (this.AccountDetails0 != null) && (this.AccountDetails0.Address != null) ? this.AccountDetails0.Address.Postcode : string.Empty;
            }
        }

        /// <summary>
        /// Gets the ContactDetails Telephone.
        /// </summary>
        [IncludeInSearch("Primary Account Telephone", CheckType.Contains)]
        public string AccountDetails0_Contact_Telephone
        {
            get
            {
                // ContactDetails is guarded separately from Address. An account that has an
                // address but no ContactDetails still returns its address lines, while Telephone
                // and Fax come back empty.
                return (this.AccountDetails0 != null) && (this.AccountDetails0.ContactDetails != null) ? this.AccountDetails0.ContactDetails.Telephone : string.Empty;
            }
        }

        /// <summary>
        /// Gets the ContactDetails Fax.
        /// </summary>
        [IncludeInSearch("Primary Account Fax", CheckType.Contains)]
        public string AccountDetails0_Contact_Fax
        {
            get
            {
                return (this.AccountDetails0 != null) && (this.AccountDetails0.ContactDetails != null) ? this.AccountDetails0.ContactDetails.Fax : string.Empty;
            }
        }
        /// <summary>
        /// Gets the AccountName.
        /// </summary>
        [IncludeInSearch("Secondary Account Name", CheckType.Contains)]
        public string AccountDetails1_AccountName
        {
            get
            {
                // The secondary getters repeat the primary ones field for field, with
                // AccountDetails1 in place of AccountDetails0. Keep the two sets in step so that
                // each "Primary Account" label has a matching "Secondary Account" label.
                return this.AccountDetails1 != null ? this.AccountDetails1.AccountName : string.Empty;
            }
        }

        /// <summary>
        /// Gets the RollNumber.
        /// </summary>
        [IncludeInSearch("Secondary Account B/Soc Roll Number", CheckType.Contains)]
        public string AccountDetails1_RollNumber
        {
            get
            {
                return this.AccountDetails1 != null ? this.AccountDetails1.RollNumber : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BACSReference.
        /// </summary>
        [IncludeInSearch("Secondary Account BACS Reference", CheckType.Contains)]
        public string AccountDetails1_BACSReference
        {
            get
            {
                return this.AccountDetails1 != null ? this.AccountDetails1.BACSReference : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BankName.
        /// </summary>
        [IncludeInSearch("Secondary Account Bank Name", CheckType.Contains)]
        public string AccountDetails1_BankName
        {
            get
            {
                return this.AccountDetails1 != null ? this.AccountDetails1.BankName : string.Empty;
            }
        }

        /// <summary>
        /// Gets the IBAN.
        /// </summary>
        [IncludeInSearch("Secondary Account IBAN", CheckType.Contains)]
        public string AccountDetails1_IBAN
        {
            get
            {
                return this.AccountDetails1 != null ? this.AccountDetails1.IBAN : string.Empty;
            }
        }

        /// <summary>
        /// Gets the BIC.
        /// </summary>
        [IncludeInSearch("Secondary Account BIC", CheckType.Contains)]
        public string AccountDetails1_BIC
        {
            get
            {
                return this.AccountDetails1 != null ? this.AccountDetails1.BIC : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 1.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 1", CheckType.Contains)]
        public string AccountDetails1_Address_Line1
        {
            get
            {
                // Same two-level guard as the primary address lines: AccountDetails1 must be
                // non-null before its Address is read.
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Line1 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 2.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 2", CheckType.Contains)]
        public string AccountDetails1_Address_Line2
        {
            get
            {
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Line2 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 3.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 3", CheckType.Contains)]
        public string AccountDetails1_Address_Line3
        {
            get
            {
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Line3 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 4.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 4", CheckType.Contains)]
        public string AccountDetails1_Address_Line4
        {
            get
            {
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Line4 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address line 5.
        /// </summary>
        [IncludeInSearch("Secondary Account Address Line 5", CheckType.Contains)]
        public string AccountDetails1_Address_Line5
        {
            get
            {
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Line5 : string.Empty;
            }
        }

        /// <summary>
        /// Gets the address Postcode.
        /// </summary>
        [IncludeInSearch("Secondary Account Postcode", CheckType.Contains)]
        public string AccountDetails1_Address_Postcode
        {
            get
            {
                return (this.AccountDetails1 != null) && (this.AccountDetails1.Address != null) ? this.AccountDetails1.Address.Postcode : string.Empty;
            }
        }

        /// <summary>
        /// Gets the ContactDetails Telephone.
        /// </summary>
        [IncludeInSearch("Secondary Account Telephone", CheckType.Contains)]
        public string AccountDetails1_Contact_Telephone
        {
            get
            {
                // As with the primary account, a missing ContactDetails empties only Telephone and
                // Fax; the address and bank fields of AccountDetails1 still return their values.
                return (this.AccountDetails1 != null) && (this.AccountDetails1.ContactDetails != null) ? this.AccountDetails1.ContactDetails.Telephone : string.Empty;
            }
        }

        /// <summary>
        /// Gets the ContactDetails Fax.
        /// </summary>
        [IncludeInSearch("Secondary Account Fax", CheckType.Contains)]
        public string AccountDetails1_Contact_Fax
        {
            get
            {
                // Returns null, not string.Empty, when AccountDetails1 and its ContactDetails both
                // exist but Fax is unset.
                return (this.AccountDetails1 != null) && (this.AccountDetails1.ContactDetails != null) ? this.AccountDetails1.ContactDetails.Fax : string.Empty;
            }
        }
    }
}
