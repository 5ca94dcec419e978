using System;

namespace BelneLor.Common.Data
{
    /// <summary>
    ///  This is a helper class to manage DbDateTime logic.
    /// </summary>
    public class DbDateTime
    {
        /// <summary>
        /// Determines whether the DbDateTime instance is equal to DbDateTime.Null.
        /// </summary>
        /// <param name="dateTime">The DbDateTime to check.</param>
        /// <returns>
        /// True if equal to DbDateTime.Null, otherwise false.
        /// </returns>
        public static bool IsNull(DateTime dateTime)
        {
            // A date equal to DateTime.MinValue is treated as an empty date; there is no separate
            // null marker.
            return dateTime == Null;
        }
        
        /// <summary>
        /// Null DbDateTime.
        /// </summary>
        /// <value>DateTime.MinValue.</value>
        public static DateTime Null
        {
            get
            {
                // DateTime.MinValue stands for an empty date, so a real value of 1 January 0001
                // cannot be stored as a date.
                return DateTime.MinValue;
            }
        }
    }
}
