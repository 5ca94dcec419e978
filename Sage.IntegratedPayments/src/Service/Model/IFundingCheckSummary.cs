namespace Sage.IntegratedPayments.Service.Model
{
    using System.Collections.Generic;
    ///<summary>
    /// Extended FundingCheckSummary information defined for the SData datasource
    /// Returns a funding check summary including a list of the child statements
    ///</summary>
    public interface IFundingCheckSummary
    {
        /// <summary>
        /// funding check summary header
        /// </summary>
        IFundingCheck FundingCheckHeader { get; set; }
        /// <summary>
        /// funding check statement collection
        /// </summary>
        List<IFundingCheckStatement> FundingCheckStatement { get; set; }
    }
}
