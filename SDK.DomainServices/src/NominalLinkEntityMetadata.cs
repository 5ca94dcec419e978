/*
 * Declares an empty metadata class with no members, so it contributes no annotations.
 */
namespace SDK.DomainServices
{
    using System.ComponentModel.DataAnnotations;
    using System.Linq.Expressions;
    using LinqSpecs;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #region NominalLinkEntityMetadata

    public class NominalLinkEntityMetadata
    {
    }

    #endregion
}
