/*
 * Holds one employee's payslip summary row, including gross and net pay. The constructor copies it
 * from a PayslipsSummaryDTO, and ToDto copies it back into a new one. The properties are plain
 * auto-properties, so changing them raises no notification of their own.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    public class PayslipsSummaryWrapper : StatefulObject
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }

        public string Surname { get; set; }
        public string Forename { get; set; }
        public double GrossPay { get; set; }
        public double NetPay { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
        /// <summary>
        /// Joined with one space, so Forename "Ann" and Surname "Lee" give "Ann Lee"; a null part
        /// leaves just the space and the other name.
        /// </summary>
        public string Name => Forename + " " + Surname;

        public PayslipsSummaryWrapper(PayslipsSummaryDTO dto)
        {
            Uuid = dto.Uuid;
            Reference = dto.Reference;
            Forename = dto.Forename;
            Surname = dto.Surname;
            RegisteredForOnlineDocuments = dto.RegisteredForOnlineDocuments;
            GrossPay = dto.GrossPay;
            NetPay = dto.NetPay;
            PaymentFrequency = dto.PaymentFrequency;
        }

        /// <summary>
        /// Copies back every field the constructor set, so a wrapper built from a DTO round-trips
        /// its values.
        /// </summary>
        public PayslipsSummaryDTO ToDto()
        {
            return new PayslipsSummaryDTO
            {
                Uuid = Uuid,
                Reference = Reference,
                Forename = Forename,
                Surname = Surname,
                GrossPay = GrossPay,
                NetPay = NetPay,
                PaymentFrequency = PaymentFrequency,
                RegisteredForOnlineDocuments = RegisteredForOnlineDocuments
            };
        }
    }
}
