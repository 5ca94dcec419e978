/*
 * Error for a rejected tax code; with no constructor, Description stays null until a caller sets
 * it.
 */
namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class ActionErrInvalidTaxCode : IActionErrInvalidTaxCode1, IIncomingNotifActionError
    {
        #region IIncomingNotifActionError Members
        public string Name =>  "IActionErrInvalidTaxCode1";

        public string Description { get; set; }
        #endregion

    }
}
