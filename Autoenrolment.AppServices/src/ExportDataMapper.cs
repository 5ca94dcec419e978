/*
 * Turns export rows for one company into pension data records and matching employee DTOs. MapData
 * drives the work: it fetches the company's calculation bands once, maps each row through
 * MapExportData, then pairs each record with its row to build a DTO through MapDTO. MapExportData
 * checks the inputs each export type needs, picks the employee's payroll group from the last known
 * worker groups and fills the record from the employee and scheme. It then layers on enrolment
 * dates, contribution totals from pension history and qualifying earnings from pay values history,
 * in that order. The DTO mapper is a static property, so each new instance replaces it for all
 * instances.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices.Interfaces;

// ReSharper disable PossibleInvalidOperationException

namespace Autoenrolment.AppServices
{
    using Autoenrolment.DomainServices;

    internal class ExportDataMapper
    {
        /// <summary>
        /// Static and set by every constructor call, so MapDTO uses whichever mapper the most
        /// recently created instance supplied.
        /// </summary>
        private static IDTOMapper DTOMapper { get; set; }

        internal ExportDataMapper(IDTOMapper mapper)
        {
            DTOMapper = mapper;
        }

        /// <summary>
        /// Fills the two caller-supplied lists rather than returning new ones. exportData must be
        /// empty on entry, because DTOs pair exportData[i] with exportRows[i] and existing items
        /// would shift that pairing. Setting Capacity below a list's current count also throws
        /// ArgumentOutOfRangeException. An invalid row throws inside ConvertAll, before anything is
        /// added to either list.
        /// </summary>
        public void MapData(Autoenrolment.DomainServices.Projections.Company company, List<ExportRow> exportRows, List<WorkerGroup> lastKnownWorkerGroups, List<PensionDataRecord> exportData, List<EmployeeDTO> employeDtos)
        {
            exportData.Capacity = exportRows.Count;
            var aeBands = company.Navigation.CalculationBands();

            exportData.AddRange(exportRows.ConvertAll(c => MapExportData(aeBands, c.PeriodStart, c.PeriodEnd, c.Scheme, c.Employee, c.ExportType, lastKnownWorkerGroups, c.EeEnrolment, c.History, c.Pvh, c.DateJoinedScheme)));

            employeDtos.Capacity = exportRows.Count;

            for (var i = 0; i < exportRows.Count; i++)
            {
                employeDtos.Add(MapDTO(exportData[i], exportRows[i].Employee, exportRows[i].PeriodStart, exportRows[i].ExportType));
            }
        }

        /// <summary>
        /// Maps the assessment outcome to the enrolment type reported in the export. Only
        /// OptInEligible looks at the jobholder status: an eligible jobholder counts as an opt-in
        /// rejoinee, and anyone else counts as a non-entitled joiner. Statuses not listed give
        /// null, which leaves EnrolmentType unset.
        /// </summary>
        protected static EnrolmentType? MapAutoEnrolmentStatus(AutoEnrolmentStatus autoEnrolmentStatus, JobHolderStatus jobholderStatus)
        {
            switch (autoEnrolmentStatus)
            {
                case AutoEnrolmentStatus.Enrol:
                    return EnrolmentType.Automatic;
                case AutoEnrolmentStatus.TransitionalCarryOn:
                case AutoEnrolmentStatus.TransitionalAutomatic:
                    return EnrolmentType.TransitionalAutomatic;
                case AutoEnrolmentStatus.AutomaticRejoinee:
                case AutoEnrolmentStatus.AutomaticReactivation:
                    return EnrolmentType.AutomaticRejoinee;
                case AutoEnrolmentStatus.OptInCarryOn:
                    return EnrolmentType.JoinerEntitled;
                case AutoEnrolmentStatus.OptInEligible:
                    return jobholderStatus == JobHolderStatus.EligibleJobHolder ? EnrolmentType.OptInRejoinee : EnrolmentType.JoinerNonEntitled;
                case AutoEnrolmentStatus.OptOut:
                    return EnrolmentType.OptOut;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds one record. It throws InvalidOperationException in three cases: scheme or
        /// employee is null; a contributions export lacks pension history or pay values history; an
        /// enrolment or cancellation export has neither an enrolment record nor a join date. Later
        /// blocks overwrite fields set by earlier ones, so the order of the blocks below decides
        /// the final values.
        /// </summary>
        private static PensionDataRecord MapExportData(ICollection<Autoenrolment.DomainServices.Projections.AutoEnrolmentBand> aeBands, DateTime periodStart, DateTime periodEnd, Autoenrolment.DomainServices.Projections.PensionScheme scheme, Autoenrolment.DomainServices.Projections.EmployeeAssessment employee, ExportType exportType, List<WorkerGroup> lastKnownWorkerGroups, Autoenrolment.DomainServices.Projections.EmployeeAE eeEnrolment = null, Autoenrolment.DomainServices.Projections.PensionHistory history = null, Autoenrolment.DomainServices.Projections.UpdateHistory pvh = null, DateTime? dateJoinedScheme = null)
        {
            if (scheme is null)
            {
                throw new InvalidOperationException("Pension scheme cannot be null");
            }
            if (employee is null)
            {
                throw new InvalidOperationException("Employee cannot be null");
            }
            if (exportType == ExportType.PensionContributions)
            {
                if (history is null)
                {
                    throw new InvalidOperationException("Pension history cannot be null for contribution exports");
                }
                if (pvh is null)
                {
                    throw new InvalidOperationException("Pay values history cannot be null for contribution exports");
                }
            }

            if (exportType == ExportType.PensionEnrolments || exportType == ExportType.PensionCancellations)
            {
                if (eeEnrolment is null && dateJoinedScheme is null)
                {
                    throw new InvalidOperationException("Employee AE cannot be null for joiner/leaver exports");
                }
            }

            var payrollGroup = "";
            var paymentSource = "";
            // The period start as a yyyyMMdd number, so numeric order matches date order; it is
            // compared against the worker groups' PeriodStart numbers.
            long lastKnownEffectivePeriodStart = Convert.ToInt64(periodStart.ToString("yyyyMMdd"));
            // Zero sits below any eight-digit value, so the first matching group always becomes a
            // candidate.
            long latestPeriodStart = 0;
            foreach (var workerGroup in lastKnownWorkerGroups)
            {
                // string.Compare here is case-sensitive and culture-aware. Only groups whose PayId
                // matches this employee's payroll id are considered.
                if (string.Compare(employee.PayrollId, workerGroup.PayId) == 0)
                {
                    // A group effective exactly at this period start wins outright and ends the
                    // search.
                    if (workerGroup.PeriodStart == lastKnownEffectivePeriodStart)
                    {
                        payrollGroup = workerGroup.Group;
                        paymentSource = workerGroup.PaymentSource;
                        break;
                    }

                    // Otherwise the group with the latest start seen so far is kept, and on a tie
                    // the later entry in the list replaces the earlier one. For example, starts of
                    // 100, 300 and 200 leave the 300 group. If no group matches, the group name
                    // and payment source stay empty strings.
                    if (workerGroup.PeriodStart < latestPeriodStart)
                    {
                        continue;
                    }

                    latestPeriodStart = workerGroup.PeriodStart;
                    payrollGroup = workerGroup.Group;
                    paymentSource = workerGroup.PaymentSource;
                }
            }

            // AlternativeUniqueId keeps at most the first 30 characters of the payroll id.
            // OptOutNotice is true whenever an enrolment record was passed, whatever its type.
            // SchemeJoinInformationSuppliedDate is null when the employee has no Navigation.
            // EnrolmentInfoReceived is always true and Country is fixed.
            var pensionDataRecord = new PensionDataRecord
            {
                Title = MapTitle(employee.Title),
                EmployerReference = scheme.ProvidersReference, 
                SchemeReference = scheme.SchemeReference,
                ExportType = exportType,
                Surname = employee.Surname,
                NiNumber = employee.NINumber,
                AlternativeUniqueId = employee.PayrollId.Length > 30 ? employee.PayrollId.Substring(0, 30) : employee.PayrollId,
                PayFrequency = EnumMapper.Map<EmployeePaymentPeriod, Frequency>(employee.PaymentPeriod),
                ReducedPaymentReason = ContributionReducedPaymentReason.NotSet,
                OptOutNotice = eeEnrolment is object,
                Forename = employee.Forename,
                DateOfBirth = employee.DateOfBirth,
                AddressLine1 = employee.AddressLine1,
                AddressLine2 = employee.AddressLine2,
                AddressLine3 = employee.AddressLine3,
                AddressLine4 = employee.AddressLine4,
                AddressLine5 = employee.AddressLine5,
                PostCode = employee.PostCode,
                Country = "United Kingdom",
                EmailSetup = employee.EmailSetup,
                WorkEmail = employee.WorkEmail,
                PersonalEmail = employee.PersonalEmail,
                Gender = EnumMapper.Map<SDK.DomainServices.Interfaces.Gender, SDK.DataProvision.Interfaces.Gender>(employee.Gender),
                AEType = EnumMapper.Map<JobHolderStatus, JobHolderType>(employee.AEType),
                EnrolmentInfoReceived = true,
                IsOverseasNational = employee.NonUKWorker,     //The IsOverseasNational field is misnamed and indicates "nonUKWorker" hence this should get populated with NonUKWorker 
                PayPeriodStart = periodStart,
                PayPeriodEnd = periodEnd,
                StartDate = employee.WorkStartDate,
                LeaveDate = employee.WorkEndDate,
                StarterLeaverFlag = MapStarterLeaverFlag(employee, periodStart, periodEnd),
                SchemeJoinDate = dateJoinedScheme,
                EnrolmentType = MapAutoEnrolmentStatus(employee.AEStatus, employee.AEType),
                SchemeJoinInformationSuppliedDate = employee.Navigation?.EmployeePension(scheme.TypedUID).ActiveMembershipAchieved,
                GroupName = payrollGroup,
                PaymentSource = paymentSource
            };

            //Set some values after creation of PensionDataRecord
            if (eeEnrolment is object)
            {
                // The enrolment record's logged date feeds the dates set in the switch below.
                var date = eeEnrolment.TypedUID.DateLogged;
                var eeEnrolmentType = eeEnrolment.TypedUID.EnrolmentType;

                // Enrolment types not listed set no extra fields.
                switch (eeEnrolmentType)
                {
                    case EmployeeAutoEnrolmentType.EntitledJoiner:
                        // Uses the later of the join date and the logged date. A null join date
                        // makes the lifted comparison false, so the logged date is used. For
                        // example, a join on day 10 logged on day 3 gives day 10.
                        pensionDataRecord.OptInDate = dateJoinedScheme > date ? dateJoinedScheme : date;
                        break;
                    case EmployeeAutoEnrolmentType.Automatic:
                    case EmployeeAutoEnrolmentType.Rejoinder:
                        pensionDataRecord.EligibilityDate = date;
                        break;
                    // Opt-out zeroes all amounts and marks the employee a leaver. When history is
                    // also supplied, the block below recomputes the three amounts from it.
                    case EmployeeAutoEnrolmentType.OptOut:
                        pensionDataRecord.StarterLeaverFlag = StarterLeaverStatus.Leaver;
                        pensionDataRecord.OptOutDate = date;
                        pensionDataRecord.ReducedPaymentReason = ContributionReducedPaymentReason.OptedOut;
                        pensionDataRecord.EmployerContribution = 0.00M;
                        pensionDataRecord.MemberContribution = 0.00M;
                        pensionDataRecord.PensionableEarnings = 0.00M;
                        pensionDataRecord.ContributionCessationEffectiveDate = date;
                        pensionDataRecord.ContributionCessationProcessedDate = date;
                        break;
                }
            }

            if (history is object)
            {
                // The employer total is the contribution plus the advanced amount, plus both
                // salary sacrifice amounts when the scheme uses salary sacrifice. For example, 50
                // + 10 + 20 + 5 gives 85.
                pensionDataRecord.EmployerContribution = Convert.ToDecimal(history.EmployerContributionAmount);
                pensionDataRecord.EmployerContribution += Convert.ToDecimal(history.EmployerAdvancedAmount);

                if (scheme.SalarySacrifice)
                {
                    pensionDataRecord.EmployerContribution += Convert.ToDecimal(history.SalarySacrificeAmount);
                    pensionDataRecord.EmployerContribution += Convert.ToDecimal(history.SalarySacrificeAdvancedAmount);
                }

                // The member total is the contribution plus the advanced amount, for example 40 +
                // 0 gives 40.
                pensionDataRecord.MemberContribution = Convert.ToDecimal(history.EmployeeContributionAmount);
                pensionDataRecord.MemberContribution += Convert.ToDecimal(history.EmployeeAdvancedAmount);

                // Marked as nil only when both totals are exactly zero. This replaces any OptedOut
                // reason set above.
                if (pensionDataRecord.EmployerContribution == 0.0M && pensionDataRecord.MemberContribution == 0.0M)
                {
                    pensionDataRecord.ReducedPaymentReason = ContributionReducedPaymentReason.NIL_CONTRIBUTIONS;
                }

                // Pensionable earnings likewise add the advanced amount to the base figure.
                pensionDataRecord.PensionableEarnings = Convert.ToDecimal(history.EmployeePensionableEarnings);
                pensionDataRecord.PensionableEarnings += Convert.ToDecimal(history.EmployeePensionableEarningsAdvanced);
            }

            if (pvh is object)
            {
                // An enrolment export without an enrolment record is treated as an opt-in
                // rejoinee, with the supplied join date. This overrides the type that
                // MapAutoEnrolmentStatus gave.
                if (exportType == ExportType.PensionEnrolments && eeEnrolment is null)
                {
                    if (dateJoinedScheme is null)
                    {
                        throw new InvalidOperationException("Date Joined Scheme cannot be null for entitled joiner exports");
                    }
                    pensionDataRecord.EnrolmentType = EnrolmentType.OptInRejoinee;
                    pensionDataRecord.SchemeJoinDate = dateJoinedScheme.Value;
                }
                // The qualifying figures come only from pay values history; without it they stay
                // unset.
                pensionDataRecord.TaxPeriodQualifyingTotalEarnings = Convert.ToDecimal(pvh.QualifyingEarnings);
                pensionDataRecord.TaxPeriodQualifyingPensionableEarnings = Convert.ToDecimal(pvh.Pensionable);
            }
            return pensionDataRecord;
        }

        /// <summary>
        /// A new-starter change flag takes priority, so someone who both starts and leaves within
        /// the period is reported as a Starter.
        /// </summary>
        private static StarterLeaverStatus MapStarterLeaverFlag(Autoenrolment.DomainServices.Projections.EmployeeAssessment employee, DateTime periodStart, DateTime periodEnd)
        {
            if (employee.ChangedThisPeriod.HasFlag(ChangeReason.NewStarter))
            {
                return StarterLeaverStatus.Starter;
            }

            // Both ends are inclusive. A null WorkEndDate compares false, so the result is
            // None.
            if (employee.WorkEndDate >= periodStart && employee.WorkEndDate <= periodEnd)
            {
                return StarterLeaverStatus.Leaver;
            }

            return StarterLeaverStatus.None;
        }


        /// <summary>
        /// Matches on the enum description text, with case and spacing exact. An unmatched or null
        /// title gives Title.Unknown, never null.
        /// </summary>
        private static Title? MapTitle(string title)
        {
            // Checks the values in Enum.GetValues order, which sorts by underlying value, so with
            // duplicate descriptions the lowest value wins.
            foreach (Title enumTitle in Enum.GetValues(typeof(Title)))
            {
                if (enumTitle.Description() == title)
                {
                    return enumTitle;
                }
            }
            return Title.Unknown;
        }

        /// <summary>
        /// Builds the DTO through the static mapper, then overwrites the payment period, export
        /// action and reference with mapped values. Pension amounts are filled only for
        /// contributions exports, and PensionTotal sums the member and employer amounts; for
        /// example, 40 and 85 give 125. Group name and payment source are copied from the record
        /// for every export type.
        /// </summary>
        private static EmployeeDTO MapDTO(PensionDataRecord rowData, Autoenrolment.DomainServices.Projections.EmployeeAssessment employee, DateTime periodStart, ExportType exportType)
        {
            var empDto = DTOMapper.Map<Autoenrolment.DomainServices.Projections.EmployeeAssessment, EmployeeDTO>(employee);
            // Reset after mapping so that non-contribution exports always report zero amounts,
            // whatever the mapper set.
            empDto.PensionTotal = 0.0;
            empDto.PensionEmployeeAmount = 0.0;
            empDto.PensionEmployerAmount = 0.0;
            empDto.PaymentPeriod = EnumMapper.Map<EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(employee.PaymentPeriod);
            empDto.PeriodStartDate = periodStart;
            empDto.ExportAction = EnumMapper.Map<ExportType, SDK.API.Interfaces.Enumerations.ExportType>(exportType);
            empDto.Reference = employee.TypedUID.Reference;

            if (exportType == ExportType.PensionContributions)
            {
                if (rowData.MemberContribution != null)
                {
                    empDto.PensionEmployeeAmount = Convert.ToDouble(rowData.MemberContribution.Value);
                    empDto.PensionTotal += Convert.ToDouble(rowData.MemberContribution.Value);
                }

                if (rowData.EmployerContribution != null)
                {
                    empDto.PensionEmployerAmount = Convert.ToDouble(rowData.EmployerContribution.Value);
                    empDto.PensionTotal += Convert.ToDouble(rowData.EmployerContribution.Value);
                }
            }

            empDto.GroupName = rowData.GroupName;
            empDto.PaymentSource = rowData.PaymentSource;
            return empDto;
        }   
    }
}
