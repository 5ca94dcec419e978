using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The HMRC accounts office a company pays, stored as text; text matching no description reads as
    /// Unknown.
    /// </summary>
    [DefaultValue(Unknown)]
    public enum PaymentOfficeLocation
    {
        [Description("Unknown")]
        Unknown = 0,

        [Description("Shipley")]
        Shipley = 1,

        [Description("Cumbernauld")]
        Cumbernauld = 2
    }
}
