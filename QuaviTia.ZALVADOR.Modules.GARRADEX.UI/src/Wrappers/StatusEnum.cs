/*
 * Lists four statuses; NoAction is 0, so it is the default for an unset value.
 */
namespace GARRADEX.UI.Wrappers
{
    public enum StatusEnum
    {
        NoAction,
        InvalidData,
        NoDataSpecified,
        InformationAlert
    }
}
