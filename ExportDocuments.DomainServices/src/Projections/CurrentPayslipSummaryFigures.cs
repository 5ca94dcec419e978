/*
 * Holds the four current payslip figures (gross, net, tax and NI) as a projection keyed by
 * EmployeePayValuesIdentifier, with EmployeePayValuesEntity as its entity type. Callers set the
 * figures directly. Clone and GetHashCode both go through the same four fields, so a new figure
 * must be added to both.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class CurrentPayslipSummaryFigures : BaseProjectedDomainEntity<EmployeePayValuesIdentifier>
    {
        public CurrentPayslipSummaryFigures(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeePayValuesEntity);
            }
        }

        /// <summary>
        /// Plain doubles with no checks. Nothing here ties NetPay to GrossPay less Tax and NI, and
        /// negative values are accepted.
        /// </summary>
        public double GrossPay { get; set; }
        public double NetPay { get; set; }
        public double Tax { get; set; }
        public double NI { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // The copy is built on the same State instance the original was given, and then takes
            // the four figures.
            var epv = new CurrentPayslipSummaryFigures(this.State)
            {
                GrossPay = this.GrossPay,
                NetPay = this.NetPay,
                NI = this.NI,
                Tax = this.Tax
            };
            
            return epv;
        }

        #endregion

        public override int GetHashCode()
        {
            // Starts from 37 and passes each figure to the Hash extension, in the same set Clone
            // copies.
            int hash = 37;
            hash.Hash(this.GrossPay);
            hash.Hash(this.NetPay);
            hash.Hash(this.Tax);
            hash.Hash(this.NI);
            return hash;
        }
    }
}
