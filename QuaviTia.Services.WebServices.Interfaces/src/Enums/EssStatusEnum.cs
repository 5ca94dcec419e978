/*
 * Status of a starter or employee update, numbered from 1, with upper-case Description text for
 * each member.
 */
using System.ComponentModel;

namespace QuaviTia.Services.WebServices.Interfaces.Enums
{
    public enum EssStatusEnum
    {
        [Description("SAVED")]
        Saved = 1,
        [Description("SUBMITTED")]
        Submitted,
        [Description("ACCEPTED")]
        Accepted,
        [Description("REJECTED")]
        Rejected
    }
}
