namespace PensionProviders.AppServices
{
    public partial class AppServiceProviders
    {
    }
}
