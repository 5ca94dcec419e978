/*
 * Embedded Outlook interop enumeration of item kinds. A value is passed to Outlook's CreateItem to
 * choose which kind of item it creates.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        olMailItem,
        olAppointmentItem,
        olContactItem,
        olTaskItem,
        olJournalItem,
        olNoteItem,
        olPostItem,
        olDistributionListItem,
        /// <summary>
        /// The implicit members run from olMailItem = 0 to olDistributionListItem = 7, so values 8
        /// to 10 have no member here.
        /// </summary>
        olMobileItemSMS = 0xB,
        olMobileItemMMS = 0xC
    }
}
