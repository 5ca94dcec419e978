/*
 * Configures company reports with the employee security join, the company statistics and company
 * view rules, and the single employee filter. No forms are shown before or after the run, and
 * every getter returns newly built arrays.
 */
using System.Windows.Forms;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterCompany : QueryFormatterBase

    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {get{return new SecurityJoinBase[] { new SecurityJoinEmployee() };}}

        protected override RuleBase[] SpecificRules
            {get {return new RuleBase[]{
            new RuleCompanyStats(),
            new RuleCompanyView()
        };}}

        /// <summary>
        /// FilterEmployees is the only filter here, the same single filter that QueryFormatterP11,
        /// QueryFormatterP14 and QueryFormatterPayslip use.
        /// </summary>
        protected override FilterBase[] QueryFilters
        {   get {return new FilterBase[]
            {

                new FilterEmployees()
            };}}

        protected override UIBase[] UIPreForms
        {get{return new UIBase[] { };}}

        protected override UIBase[] UIPostForms
        {get{return new UIBase[] { };}}
    }
}
