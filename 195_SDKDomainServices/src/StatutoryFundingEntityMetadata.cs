namespace SDK.DomainServices
{
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Constraints;
    using SDK.CrossCutting;

    using WithAll.LinqSpecs;

    /// <summary>
    /// Metadata for the StatutoryFundingEntity class.
    /// </summary>
    public class StatutoryFundingEntityMetadata
    {
    }
}
