/*
 * Converts values between two enum types by member name. Each value is turned into its name with
 * ToString and parsed as a member of the target enum. Both types are checked to be enums before
 * any value is converted, whether it is one value, a list or an array.
 */
using System;
using System.Collections.Generic;

namespace SDK.AppServices.Mappers
{
    public class EnumMapper
    {
        public static TY Map<TX, TY>(TX x)
        {
            ValidateConversion<TX, TY>();
            return Convert<TX, TY>(x);
        }

        public static List<TY> Map<TX, TY>(List<TX> lx)
        {
            ValidateConversion<TX, TY>();
            return lx.ConvertAll(Convert<TX, TY>);
        }

        public static TY[] Map<TX, TY>(TX[] lx)
        {
            ValidateConversion<TX, TY>();
            return Array.ConvertAll(lx, Convert<TX, TY>);
        }

        private static void ValidateConversion<TX, TY>()
        {
            if (!typeof(TX).IsEnum) 
            {
                throw new ArgumentException(string.Format("{0} is not an Enum",typeof(TX).Name));
            }
            if (!typeof(TY).IsEnum)
            {
                throw new ArgumentException(string.Format("{0} is not an Enum", typeof(TY).Name));
            }
        }

        private static TY Convert<TX, TY>(TX x) 
        {
            // Matching is by name, not number, so Error in TX maps only to a member named Error in
            // TY; a name that TY lacks makes Enum.Parse throw.
            return (TY)Enum.Parse(typeof(TY), x.ToString());
        }

    }
}
