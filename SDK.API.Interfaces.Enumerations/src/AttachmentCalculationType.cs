/*
 * Says whether an attachment is worked out as a fixed amount or a percentage, with Amount as 0 and
 * as the marked default.
 */
using System.ComponentModel;


namespace SDK.API.Interfaces.Enumerations
    {

        [System.Serializable]
        [DefaultValue(AttachmentCalculationType.Amount)]
        public enum AttachmentCalculationType
        {
            [Description("Amount")]
            Amount = 0,
            /// <summary>
            /// The values match AmountOrPercentage, 0 and 1, but the two enums are distinct types
            /// and need an explicit cast to convert.
            /// </summary>
            [Description("Percentage")]
            Percentage = 1
        }
    }
