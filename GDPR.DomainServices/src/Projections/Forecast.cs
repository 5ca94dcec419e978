/*
 * Projects a forecast entity onto four text fields, each marked for search, two of them with an
 * explicit label passed to IncludeInSearch. Clone builds a new projection over the same State and
 * copies all four, and GetHashCode folds the same four, in the same order, into a value seeded
 * with 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class Forecast : BaseProjectedDomainEntity<ForecastIdentifier>
    {
        public Forecast(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(ForecastEntity); } }

        /// <summary>
        /// "Payment Name" is given as the search label here, while DeptCCName and DeptCCUserDefRef
        /// use the attribute with no label.
        /// </summary>
        [IncludeInSearch("Payment Name")]
        public string PaymentName { get; set; }

        [IncludeInSearch("Name of Change")]
        public string NameOfChange { get; set; }

        [IncludeInSearch]
        public string DeptCCName { get; set; }

        [IncludeInSearch]
        public string DeptCCUserDefRef { get; set; }

        public override object Clone() =>
            new Forecast(base.State)
            {
                PaymentName = this.PaymentName,
                NameOfChange = this.NameOfChange,
                DeptCCName = this.DeptCCName,
                DeptCCUserDefRef = this.DeptCCUserDefRef
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, PaymentName);
            Hash(ref hc, NameOfChange);
            Hash(ref hc, DeptCCName);
            Hash(ref hc, DeptCCUserDefRef);

            return hc;
        }
    }
}
