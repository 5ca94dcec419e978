/*
 * Module lifecycle states; GetServices assigns only eActive or eExpired, and the adapter maps them
 * to LicenceState.
 */
namespace QuaviTiaI.Licensing
{
    public enum ModuleState
    {
        eUnknownState = 0,
        eActive = 1,
        eExpired = 2,
        eNotRegistered = 3,
        eNoExpiry = 4,
        eInvalidExpiry = 5,
        eNotSubscribed = 6,
        eDisabled = 7
    }
}
