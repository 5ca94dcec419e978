using System;

namespace BelneLor.Common.Data
{
    /// <summary>
    /// Defines characters used to define formats.
    /// </summary>
    public class DbFormat
    {
        #region  Constructors 
        /// <summary>
        /// Private constructor to prevent the class from being instantiated.
        /// </summary>
        private DbFormat()
        {
        }
        #endregion

        #region  Public Constants - Masks 
        /// <summary>
        /// A-Alpha  Character required, must be letter
        /// </summary>
        public const char MASK_ALPHA            = 'A';
        /// <summary>
        /// #-Alphanumeric  Character or space required
        /// </summary>
        public const char MASK_ALPHANUMERIC     = '#';
        /// <summary>
        /// 9-Numeric  Digit required
        /// </summary>
        public const char MASK_NUMERIC          = '9';
        /// <summary>
        /// -  (minus sign) If the first character of the mask, the field accepts negative values.
        /// </summary>
        public const char MASK_NEGATIVE         = '-';
        /// <summary>
        /// .  (period) Decimal, actual character used depends on regional settings.
        /// </summary>
        public const char MASK_DECIMALPOINT     = '.';
        /// <summary>
        /// ,  (comma) Thousands separator, actual character used depends on regional settings.
        /// </summary>
        public const char MASK_COMMA            = ',';
        /// <summary>
        /// +  Numeric or blank. Non-editable space reserved where mask characters entered before this
        /// point would cause the number to exceed the length of the mask. The reserved space shifts as additional
        /// characters are entered.
        /// </summary>
        public const char MASK_BLANKNUMERIC     = '+';
        #endregion
    }
}
