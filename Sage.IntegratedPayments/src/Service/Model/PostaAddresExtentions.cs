/*
 * Value comparison of postal addresses as an extension method.
 */
using Sage.IntegratedPayments.Model;

namespace Sage.IntegratedPayments.Service.Model {

    public static class PostaAddresExtentions {

        /// <summary>
        /// Two nulls are equal, while null against a non-null value, or an address against an
        /// object that is not an IPostalAddress, is unequal. Otherwise all eight string fields are
        /// compared with ordinal, case-sensitive ==, so City "Leeds" against "LEEDS" gives false.
        /// </summary>
        public static bool IsEqual ( this IPostalAddress current,
            object compareTo ) {
            IPostalAddress toCompare = compareTo as IPostalAddress;

            if ( current == null ) {
                return compareTo == null;
            } else if ( toCompare == null ) {
                return current == null;
            }

            return current.Address1 == toCompare.Address1 &&
                current.Address2 == toCompare.Address2 &&
                current.Address3 == toCompare.Address3 &&
                current.Address4 == toCompare.Address4 &&
                current.Address5 == toCompare.Address5 &&
                current.City == toCompare.City &&
                current.PostalCode == toCompare.PostalCode &&
                current.Country == toCompare.Country;
        }
    }
}
