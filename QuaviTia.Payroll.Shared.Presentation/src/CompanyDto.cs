/*
 * Carries a company name, mapped both ways with the shared domain Company by AutoMapper.
 */
using System.ComponentModel;
using AutoMapper;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap (typeof(QuaviTia.Payroll.Shared.Domain.Company), ReverseMap = true)]
    public class CompanyDto
    {
        [DisplayName("Name")]
        public string Name { get; set; }
    }
}
