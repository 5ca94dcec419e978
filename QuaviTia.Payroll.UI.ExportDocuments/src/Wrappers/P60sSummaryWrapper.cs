/*
 * Wraps one P60 summary as a selectable row. The DTO's fields are copied into plain settable
 * properties, a display name is added, and ToDto copies the fields back; the selection flag is not
 * copied.
 */
using System;
using System.ComponentModel;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Wrappers;

namespace QuaviTia.Payroll.UI.ExportDocuments.Wrappers
{
    public class P60sSummaryWrapper : StatefulObject, INotifyPropertyChanged
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
        /// <summary>
        /// For example, forename "Ann" and surname "Lee" give "Ann Lee".
        /// </summary>
        public string Name => Forename + " " + Surname;

        private bool _isSelected;
        /// <summary>
        /// Only IsSelected raises change notifications; the copied fields are plain
        /// auto-properties.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public P60sSummaryWrapper(P60SummaryDTO dto)
        {
            Uuid = dto.Uuid;
            Reference = dto.Reference;
            WorksNumber = dto.WorksNumber;
            Forename = dto.Forename;
            Surname = dto.Surname;
            RegisteredForOnlineDocuments = dto.RegisteredForOnlineDocuments;
            Department = dto.Department;
            CostCentre = dto.CostCentre;
            PaymentFrequency = dto.PaymentFrequency;
            // Every row starts selected, so the user unticks the employees to leave out.
            IsSelected = true;
        }

        /// <summary>
        /// IsSelected is not carried into the DTO; callers choose which wrappers to convert.
        /// </summary>
        public P60SummaryDTO ToDto()
        {
            return new P60SummaryDTO
            {
                Uuid = Uuid,
                Reference = Reference,
                WorksNumber = WorksNumber,
                Forename = Forename,
                Surname = Surname,
                Department = Department,
                CostCentre = CostCentre,
                PaymentFrequency = PaymentFrequency,
                RegisteredForOnlineDocuments = RegisteredForOnlineDocuments
            };
        }
    }
}
