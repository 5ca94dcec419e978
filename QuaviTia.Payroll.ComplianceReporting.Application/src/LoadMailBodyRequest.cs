using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Load Mailbody Request, passing in a list of mails to perform download ops
    /// </summary>
    public class LoadMailbodyRequest : IRequest<LoadMailbodyResponse>
        {
        /// <summary>
        /// List of Mail Items to action
        /// </summary>
        public List<HmrcMailItem> MailList { get; set; }
        }
}
