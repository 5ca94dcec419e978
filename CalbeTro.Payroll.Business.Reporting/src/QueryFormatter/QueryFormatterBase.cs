/*
 * Formats a report query in a fixed sequence: pre-forms, which can stop the process, then rules,
 * then filters, then security joins, then post-forms. Subclasses choose what goes into each step
 * by overriding the abstract arrays. The base adds its common rules after the specific ones and
 * its common filters after the specific filters. FormatQuery stores its arguments in fields that
 * every step reads, so those steps work only after it has set them.
 */
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.Filters;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal abstract class QueryFormatterBase
    {
        private IQuery _query;
        private VallaZoDataProviderContext _context;
        private VallaZoSchema _schema;

        protected abstract SecurityJoinBase[] SecurityJoinObjects
        {
            get;
        }

        protected abstract RuleBase[] SpecificRules
        {
            get;
        }

        protected abstract FilterBase[] QueryFilters
        {
            get;
        }

        protected abstract UIBase[] UIPreForms
        {
            get;
        }

        protected abstract UIBase[] UIPostForms
        {
            get;
        }

        /// <summary>
        /// Built anew on each get, like the subclass arrays, so the null check and the loop each
        /// get their own instances and no rule state carries over between uses.
        /// </summary>
        private RuleBase[] _commonRules
        {
            get
            {
                return new RuleBase[] { new RuleDateParameter(), new RuleCompanyView() };
            }
        }

        private FilterBase[] _commonFilters
        {
            get
            {
                return new FilterBase[] { };
            }
        }

        /// <summary>
        /// Every path returns the query reference it received, so the result is the passed-in
        /// object with whatever the steps did to it.
        /// </summary>
        internal virtual IQuery FormatQuery(IQuery query, VallaZoDataProviderContext context, VallaZoSchema schema)
        {
            _query = query;
            _context = context;
            _schema = schema;

            //show the pre-forms........
            if (ShowPreUI() == false)
            {
                // A pre-form that returns false ends formatting here, with no rules, filters or
                // security joins applied.
                return _query;
            }

            //add any temporary tables to the query.......
            AddTemporaryTables();

            //add any criteria to the query..........
            AddFilters();

            //add any security joins to the query..........
            AddSecurityJoins();

            //show the post forms........
            ShowPostUI();

            return _query;
        }

        /// <summary>
        /// Specific rules run before the common ones, so the common rules process the query after
        /// the report's own rules have handled it.
        /// </summary>
        private void AddTemporaryTables()
        {
            // These null checks let a subclass return null instead of an empty array; either way
            // the step is skipped.
            if (SpecificRules != null)
            {
                foreach (RuleBase rule in SpecificRules)
                {
                    rule.Process(_context, _schema, _query);
                }
            }

            if (_commonRules != null)
            {
                foreach (RuleBase rule in _commonRules)
                {
                    rule.Process(_context, _schema, _query);
                }
            }
        }

        private void AddFilters()
        {
            if (QueryFilters != null)
            {
                foreach (FilterBase filter in QueryFilters)
                {
                    filter.Process(_query, _context);
                }
            }

            if (_commonFilters != null)
            {
                foreach (FilterBase filter in _commonFilters)
                {
                    filter.Process(_query, _context);
                }
            }
        }

        private void AddSecurityJoins()
        {
            if (SecurityJoinObjects != null)
            {
                foreach (SecurityJoinBase securityJoin in SecurityJoinObjects)
                {
                    securityJoin.ApplySecurityJoin(_query, _context);
                }
            }
        }

        /// <summary>
        /// Stops at the first form that returns false, so later forms are not shown.
        /// </summary>
        private bool ShowPreUI()
        {
            if (UIPreForms != null)
            {
                foreach (UIBase uiForm in UIPreForms)
                {
                    if (!uiForm.Show(_context, _schema, _query))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void ShowPostUI()
        {
            if (UIPostForms != null)
            {
                foreach (UIBase uiForm in UIPostForms)
                {
                    // The return value is ignored here, so a post-form cannot cancel anything.
                    uiForm.Show(_context, _schema, _query);
                }
            }
        }
    }
}
