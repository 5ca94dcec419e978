using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number by a plain cast; a missing value reads as Full.
    /// </summary>
    [DefaultValue(Full)]
    public enum PensionBandType
    {
        [Description("Full")]
        Full = 0,

        [Description("National Insurance")]
        NationalInsurance = 1
    }
}
