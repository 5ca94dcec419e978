/*
 * Configures the cars and fuel report type with one security join, the employee car join, and
 * nothing else: the rule, filter and both form lists are empty arrays.
 */
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterCarsAndFuel : QueryFormatterBase

    {
        /// <summary>
        /// This is the only non-empty setting. It replaces the SecurityJoinEmployee used by several
        /// sibling formatters with SecurityJoinEmployeeCar.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get {return new SecurityJoinBase[] { new SecurityJoinEmployeeCar() };}
        }

        protected override RuleBase[] SpecificRules
        {
            get {return new RuleBase[]{};}
        }

        protected override FilterBase[] QueryFilters
        {
            get {return new FilterBase[]
            {

             };}
            
        }

        protected override UIBase[] UIPreForms
        {
            get {return new UIBase[]{};}
        }

        protected override UIBase[] UIPostForms
        {
            get {return new UIBase[]{};}
        }
    }
}
