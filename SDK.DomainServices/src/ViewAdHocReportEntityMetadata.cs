/*
 * Declares a class in SDK.DomainServices that has no members.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewAdHocReportEntityMetadata
    {
    }
}
