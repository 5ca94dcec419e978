/*
 * Feature availability result that the adapter maps each service's ModuleState onto.
 */
namespace QuaviTiaI.Licensing
{
    public enum LicenceState
    {
        NoFeature = 0,
        HasFeature = 1,
        AdvertiseFeature = 2,
        DisabledFeature = 3
    };
}
