#region

using System.ComponentModel;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <remarks>
    ///     You cannot rely on method overloading when calling Web Services. If C# checks the database type directly, then
    ///     it will overload the method appropriately
    ///     unfortunately with SOAP it doesn't. This means you cannot overload methods or constructors of a Web Service.
    /// </remarks>
    public enum BankAccountTypes
    {
        /// <summary>
        /// Same members as BankAccountType except for the VAM description text; the two are
        /// separate types and do not convert implicitly.
        /// </summary>
        [Description("Unknown")] Unknown, //sage pay can provide this as a response, i guess we should support it.

        [Description("Vam")] VAM,

        [Description("Nominated")] Nominated,

        [Description("Billing")] Billing
    }

    public enum BankAccountType
    {
        [Description("Unknown")]
        Unknown, //sage pay can provide this as a response, i guess we should support it.

        [Description("VAM")] VAM,

        [Description("Nominated")] Nominated,

        [Description("Billing")] Billing
    }
}
