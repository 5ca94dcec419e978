/*
 * Builds queries over statutory payment records. MultiFieldSearch chains the partner name and
 * partner NI number predicates through OrExpression. ReturnedToWorkDate and EndedWorkDate instead
 * add date cutoffs for one payment type through AndExpression. Both date methods read the payment
 * type by casting the record's UID to EmployeeStatutoryIdentifier, so they need every record's UID
 * to be of that type.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Specification {
    public class EmployeeStatutoryEntitySpecification : CompositeSpecification<EmployeeStatutoryEntity> {
        /// <summary>
        /// OrPartnerFullName is called here too, so a term such as "Jo Smith" also matches the
        /// partner's combined name.
        /// </summary>
        public EmployeeStatutoryEntitySpecification MultiFieldSearch(string searchTerm) {
            OrPartnerFullName(searchTerm);
            OrPartnerForenames(searchTerm);
            OrPartnerSurname(searchTerm);
            OrPartnerNINumber(searchTerm);
            return this;
        }

        /// <summary>
        /// Mirrors the employee full-name search. It adds an exact match on partner forenames, a
        /// space and surname. For a term with exactly one space, it also adds a test where
        /// forenames contain the first part and the surname equals the second, so "Jo Smith"
        /// matches partner "Joanne Smith".
        /// </summary>
        public EmployeeStatutoryEntitySpecification OrPartnerFullName(string searchTerm)
        {
            OrExpression(args => args.PartnerForenames + " " + args.PartnerSurname == searchTerm, "OrPartnerFullName", searchTerm);
            var searchItems = searchTerm.Split(' ');
            if (searchItems.Length == 2)
            {
                OrExpression(args => args.PartnerForenames.Contains(searchItems[0]) && args.PartnerSurname == searchItems[1], "OrPartnerFullName2", new object[] { searchItems[0], searchItems[1] });

            }
            return this;
        }

        public EmployeeStatutoryEntitySpecification OrPartnerForenames(string searchTerm)
        {
            OrExpression(args => args.PartnerForenames.Contains(searchTerm), "OrPartnerForenames", searchTerm);
            return this;
        }

        public EmployeeStatutoryEntitySpecification OrPartnerSurname(string searchTerm)
        {
            OrExpression(args => args.PartnerSurname.Contains(searchTerm), "OrPartnerSurname", searchTerm);
            return this;
        }
        public EmployeeStatutoryEntitySpecification OrPartnerNINumber(string searchTerm)
        {
            OrExpression(args => args.PartnerNINumber.Contains(searchTerm), "OrPartnerNINumber", searchTerm);
            return this;
        }



        // use the composite operator on this method 
        public EmployeeStatutoryEntitySpecification ReturnedToWorkDate(StatutoryPaymentType paymentType, DateTime date)
        {
            // The date comparison is strict, so a record that returned to work on the cutoff date
            // itself is not matched; records with no return date are left to EndedWorkDate.
            AndExpression(args => ((EmployeeStatutoryIdentifier)args.UID).PaymentType == paymentType && args.ReturnedWorkDate != null && args.ReturnedWorkDate< date, "ReturnedToWorkDate", new object[] { paymentType, date });
            return this;
        }
        public EmployeeStatutoryEntitySpecification EndedWorkDate(StatutoryPaymentType paymentType, DateTime date)
        {
            // Requiring a null return date keeps this method and ReturnedToWorkDate disjoint, so
            // for one payment type a record can satisfy at most one of them.
            AndExpression(args => ((EmployeeStatutoryIdentifier)args.UID).PaymentType == paymentType && args.ReturnedWorkDate == null && args.EndedWorkDate < date, "EndedWorkDate", new object[] { paymentType, date });
            return this;
        }
    }
}
