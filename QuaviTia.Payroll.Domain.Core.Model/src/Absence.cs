/*
 * Holds one absence record for an employee, with start and end dates, half-day periods and
 * optional day or hour totals; the employee is identified by a Guid, an integer reference and a
 * Person link. Assigning AbsenceType also recomputes AbsenceCategory. The two stay in step unless
 * AbsenceCategory is set directly afterwards.
 */
using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.Types;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Absence : IEntity
    {
        private AbsenceType _absenceType;

        public Guid Id { get; set; }
        public Guid EmployeeId { get; set; }
        public int EmployeeRef { get; set; }
        public Person Employee { get; set; }

        public AbsenceCategory AbsenceCategory { get; set; }

        public AbsenceType AbsenceType
        {
            get => _absenceType;
            // Maps the type to its category before storing it. The nine sickness-pay statuses give
            // Ssp, Taken and Booked give Holiday, and any other value, including an undefined cast
            // number, gives Other. For example, assigning Booked sets AbsenceCategory to Holiday.
            // Because the category is overwritten here, callers that set both must set AbsenceType
            // first. A new instance whose type is never assigned keeps both at their defaults.
            set
            {
                switch (value)
                {
                    case AbsenceType.Sickness:
                    case AbsenceType.Withhold:
                    case AbsenceType.Waiting:
                    case AbsenceType.Paid:
                    case AbsenceType.NonQualifying:
                    case AbsenceType.WaitingPending:
                    case AbsenceType.PaidPending:
                    case AbsenceType.NonQualifyingPending:
                    case AbsenceType.Historical:
                        AbsenceCategory = AbsenceCategory.Ssp;
                        break;
                    case AbsenceType.Taken:
                    case AbsenceType.Booked:
                        AbsenceCategory = AbsenceCategory.Holiday;
                        break;
                    default:
                        AbsenceCategory = AbsenceCategory.Other;
                        break;
                }
                _absenceType = value;
            }
        }
        public string Narrative { get; set; }
        public DateTime StartDate { get; set; }
        public AbsenceHalfDayType StartPeriod { get; set; }
        public DateTime EndDate { get; set; }
        public AbsenceHalfDayType EndPeriod { get; set; }
        public bool Hourly { get; set; }
        public double? Days { get; set; }
        public double? Hours { get; set; }
    }
}
