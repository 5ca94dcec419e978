/*
 * Builds AutoMapper maps that assemble an OnlineP60 year-end record from four persistence models:
 * P60 totals, a company address, a payslip view holding the employment address, and employee
 * details. Each map fills its own group of destination members, so one OnlineP60 can be populated
 * by mapping each source onto it in turn. The P60 map computes derived figures, joins the NI
 * number parts, picks a single forename and expands up to four NI category slots into a
 * contribution list through the two private helpers.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Logic.Helpers;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class P60Profile : Profile
    {
        public P60Profile()
        {
            // Current-employment figures are year-to-date totals less the P45 amounts, e.g.
            // TaxGrossTd 30000 and P45Gross 12000 give CurrentEmploymentPay 18000, while Total and
            // Previous members carry each input rounded alone. Only Adoption, Bereavement and
            // Neonatal fall back to 0 when rounding yields null; other statutory payments keep
            // whatever RoundDecimal returns. NiNumber joins the five parts only when the first is
            // non-null, so "AB","12","34","56","C" become "AB123456C". A blank WorksNumber gives a
            // null PayrollNumber, otherwise it is trimmed. CompanyCountry and PublishedOn have no
            // MapFrom and allow null.
            CreateMap<SgtblP60data, OnlineP60>()
                .ForMember(dest => dest.Reference, opt => opt.MapFrom(src => src.Reference))
                .ForMember(dest => dest.Adoption, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SappaidTd) ?? 0))
                .ForMember(dest => dest.Bereavement, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SpbppaidTd) ?? 0))
                .ForMember(dest => dest.Neonatal, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SNCPPaidTD) ?? 0))
                .ForMember(dest => dest.CompanyCountry, opt => opt.AllowNull())
                .ForMember(dest => dest.CurrentEmploymentPay, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.TaxGrossTd - src.P45Gross)))
                .ForMember(dest => dest.CurrentEmploymentTaxDeducted, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.TotalTaxTd - src.P45Tax)))
                .ForMember(dest => dest.EmployeeForenames, opt => opt.MapFrom(src => MapForenames(src.Forename1, src.Forename2)))
                .ForMember(dest => dest.EmployeeSurname, opt => opt.MapFrom(src => src.Surname))
                .ForMember(dest => dest.FinalTaxCode, opt => opt.MapFrom(src => src.TaxCode))
                .ForMember(dest => dest.Maternity, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SmppaidTd)))
                .ForMember(dest => dest.NiContributions, opt => opt.MapFrom(src => MapNIContributions(src)))
                .ForMember(dest => dest.NiNumber, opt => opt.MapFrom(src => src.Ninumber1 != null ? string.Format("{0}{1}{2}{3}{4}", src.Ninumber1, src.Ninumber2, src.Ninumber3, src.Ninumber4, src.Ninumber5) : null))
                .ForMember(dest => dest.Paternity, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SpppaidTd)))
                .ForMember(dest => dest.PayrollNumber, opt => opt.MapFrom(src => string.IsNullOrWhiteSpace(src.WorksNumber) ? null : src.WorksNumber.Trim()))
                .ForMember(dest => dest.PostgradLoanDeductions, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.PglrpaidTd)))
                .ForMember(dest => dest.PreviousEmploymentPay, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.P45Gross)))
                .ForMember(dest => dest.PreviousEmploymentTaxDeducted, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.P45Tax)))
                .ForMember(dest => dest.PublishedOn, opt => opt.AllowNull())
                .ForMember(dest => dest.SharedParental, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.ShPppaidTd)))
                .ForMember(dest => dest.StudentLoanDeductions, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.SlrpaidTd)))
                .ForMember(dest => dest.TotalForYearEmploymentPay, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.TaxGrossTd)))
                .ForMember(dest => dest.TotalForYearEmploymentTaxDeducted, opt => opt.MapFrom(src => Rounding.RoundDecimal(src.TotalTaxTd)))
                .ForMember(dest => dest.YearEnd, opt => opt.MapFrom(src => src.YearEnd))
                .ForMember(dest => dest.YearStart, opt => opt.MapFrom(src => src.YearStart));

            // CompanyPAYE joins district and reference with a slash, e.g. "123" and "AB456" give
            // "123/AB456"; a null part formats as empty text, so both null give "/".
            CreateMap<SgtblCompanyAddress, OnlineP60>()
                .ForMember(dest => dest.CompanyName, opt => opt.MapFrom(src => src.Name))
                .ForMember(dest => dest.CompanyLine1, opt => opt.MapFrom(src => src.Addr1))
                .ForMember(dest => dest.CompanyLine2, opt => opt.MapFrom(src => src.Addr2))
                .ForMember(dest => dest.CompanyLine3, opt => opt.MapFrom(src => src.Addr3))
                .ForMember(dest => dest.CompanyLine4, opt => opt.MapFrom(src => src.Addr4))
                .ForMember(dest => dest.CompanyLine5, opt => opt.MapFrom(src => src.Addr5))
                .ForMember(dest => dest.CompanyPAYE, opt => opt.MapFrom(src => string.Format("{0}/{1}", src.TaxDistrict, src.TaxRef)))
                .ForMember(dest => dest.CompanyPostcode, opt => opt.MapFrom(src => src.Postcode));

            // Employment address and PAYE come from the payslip view rather than the company
            // address, so they are kept apart from the Company members and can differ from them.
            CreateMap<ViewOnlinePayslips, OnlineP60>()
                .ForMember(dest => dest.EmploymentCountry, opt => opt.MapFrom(src => src.Country))
                .ForMember(dest => dest.EmploymentLine1, opt => opt.MapFrom(src => src.Line1))
                .ForMember(dest => dest.EmploymentLine2, opt => opt.MapFrom(src => src.Line2))
                .ForMember(dest => dest.EmploymentLine3, opt => opt.MapFrom(src => src.Line3))
                .ForMember(dest => dest.EmploymentLine4, opt => opt.MapFrom(src => src.Line4))
                .ForMember(dest => dest.EmploymentLine5, opt => opt.MapFrom(src => src.Line5))
                .ForMember(dest => dest.EmploymentPostcode, opt => opt.MapFrom(src => src.Postcode))
                .ForMember(dest => dest.EmploymentPAYE, opt => opt.MapFrom(src => src.Paye));

            // Only the employee's Uuid is taken from this source, as EmploymentId.
            CreateMap<SgtblEmployeeDetails, OnlineP60>()
                .ForMember(dest => dest.EmploymentId, opt => opt.MapFrom(src => src.Uuid));
        }

        /// <summary>
        /// Maps the NI contributions.
        /// </summary>
        private ICollection<OnlineP60NIContribution> MapNIContributions(SgtblP60data p60)
        {
            // The list is returned even when nothing is added, so a null record or four blank
            // category letters give an empty collection rather than null.
            var niContributions = new List<OnlineP60NIContribution>();

            if (p60 != null)
            {
                // Each of the four slots is tested the same way: a null, empty or whitespace
                // letter skips the slot, and rows keep slot order, so blank slots 1 and 3 give two
                // rows from slots 2 and 4.
                if (!string.IsNullOrWhiteSpace(p60.Nicat1))
                {
                    // Id is a new Guid on every mapping, so mapping the same record twice yields
                    // different ids. The three earnings bands become whole ints through
                    // Convert.ToInt32, which throws OverflowException for values outside the int
                    // range, while the contribution stays a decimal.
                    niContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat1,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel1)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt1)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel1)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib1)
                    });
                }

                if (!string.IsNullOrWhiteSpace(p60.Nicat2))
                {
                    niContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat2,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel2)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt2)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel2)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib2)
                    });
                }

                if (!string.IsNullOrWhiteSpace(p60.Nicat3))
                {
                    niContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat3,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel3)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt3)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel3)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib3)
                    });
                }

                if (!string.IsNullOrWhiteSpace(p60.Nicat4))
                {
                    niContributions.Add(new OnlineP60NIContribution
                    {
                        Id = Guid.NewGuid(),
                        NiTableLetter = p60.Nicat4,
                        EarningsAtLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToLel4)),
                        EarningsAboveLel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToEt4)),
                        EarningsAbovePtIncUel = Convert.ToInt32(Rounding.RoundDecimal(p60.EmpEarnsToUel4)),
                        ContributionsDueAbovePt = Rounding.RoundDecimal(p60.EmpContrib4)
                    });
                }
            }

            return niContributions;
        }

        /// <summary>
        /// Maps the forenames.
        /// </summary>
        private static string MapForenames(string forename1, string forename2)
        {
            // Both inputs are trimmed first, so the blank test and the returned value both see the
            // trimmed text.
            var foreName1 = forename1?.Trim();
            var foreName2 = forename2?.Trim();

            // Only one forename is ever returned, never both joined: forename1 wins when it has
            // any non-space text, e.g. ("Ann", "Marie") gives "Ann".
            if (String.IsNullOrWhiteSpace(foreName1))
            {
                // Falls back to the trimmed forename2 when the first is null, empty or whitespace,
                // e.g. (" ", " Jo ") gives "Jo"; if both are blank the result is null when
                // forename2 is null and "" otherwise.
                return foreName2;
            }

            return foreName1;
        }

    }
}
