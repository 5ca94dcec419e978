/*
 * Carries one bank account's name, account holder name, number and sort code; EssStarterDto holds
 * a list of these in Bank.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model.Types;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssBankDto
    {
        public string BankName { get; set; }
        public string BankAccName { get; set; }
        public string BankAccNumber { get; set; }
        public string BankSortCode { get; set; }
    }
}
