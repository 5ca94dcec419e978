/*
 * Declares an empty class whose sole member is a parameterless constructor.
 */
namespace SDK.DomainServices
{
    public class ViewStatutoryFundingEntityMetadata
    {
        public ViewStatutoryFundingEntityMetadata()
        {
        }
    }
}
