/*
 * Projects a payroll task entity onto a description, notes and an optional due date. The two text
 * fields are searchable under reminder labels and the date is not. Clone and GetHashCode cover all
 * three.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PayrollTasks : BaseProjectedDomainEntity<PayrollTaskIdentifier>
    {
        public PayrollTasks(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PayrollTaskEntity); } }

        [IncludeInSearch("Reminder Description")]
        public string Description { get; set; }
        [IncludeInSearch("Reminder Notes")]
        public string Notes { get; set; }
        /// <summary>
        /// Nullable, so a task with no due date holds null, and that null is still passed to Hash.
        /// </summary>
        public DateTime? DueDate { get; set; }

        public override object Clone() =>
            new PayrollTasks(base.State)
            {
                Description = this.Description,
                Notes = this.Notes,
                DueDate = this.DueDate
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Description);
            Hash(ref hc, Notes);
            Hash(ref hc, DueDate);

            return hc;
        }
    }
}
