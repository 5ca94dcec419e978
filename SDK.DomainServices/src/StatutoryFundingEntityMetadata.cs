namespace SDK.DomainServices
{
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;


    /// <summary>
    /// Metadata for the StatutoryFundingEntity class.
    /// </summary>
    public class StatutoryFundingEntityMetadata
    {
    }
}
