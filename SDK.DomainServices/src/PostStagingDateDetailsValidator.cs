/*
 * Concrete post-staging-date details validator with no added checks.
 */
namespace SDK.DomainServices
{
    public class PostStagingDateDetailsValidator : PostStagingDateDetailsValidatorInternal
    {
    }
}
