/*
 * Narrows user-name records by ANDing conditions onto a composite specification; each method adds
 * one condition and returns the same instance, so calls chain and every added filter must hold.
 */
using System.Linq;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class UserNameEntitySpecification : CompositeSpecification<UserNameEntity>
    {
        /// <summary>
        /// An empty array matches no users.
        /// </summary>
        public UserNameEntitySpecification WithUserIds (int[] userIds)
        {
            // Contains here is the LINQ extension on the array, which is why System.Linq is
            // imported.
            AndExpression( arg => userIds.Contains( ((UserNameIdentifier)arg.UID).Reference ), "WithUserIds", userIds );
            return this;
        }

        /// <summary>
        /// An empty array excludes nobody, so every user passes.
        /// </summary>
        public UserNameEntitySpecification WithoutUserIds (int[] userIds)
        {
            AndExpression(arg => !userIds.Contains(((UserNameIdentifier)arg.UID).Reference), "WithUserIds", userIds);
            return this;
        }

        public UserNameEntitySpecification ExcludeBureauManagerUsers ()
        {
            // Null is passed as the recorded argument because this filter takes no input.
            AndExpression( arg => arg.BureauManagerCreated == false, "ExcludeBureauManagerUsers", null);
            return this;
        }
}
}
