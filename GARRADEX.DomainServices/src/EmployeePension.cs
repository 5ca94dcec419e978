/*
 * Holds one employee's membership of a pension scheme as a projected domain entity, with
 * contribution amounts (normal, advanced and APC, for employee and employer), local
 * fixed-or-percentage settings, a leaving date and an override amount with its type. Clone and
 * GetHashCode both walk the same set of settable properties, so a property added to the class must
 * be added to both to keep copies and hashes consistent. IsPensionSchemeActive decides membership
 * from LeftScheme alone. GetValidationData reaches year-to-date figures through Navigation, so a
 * navigation of the expected interface must be attached before it is called.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GARRADEX.DomainServices
    {
        public class EmployeePension : BaseProjectedDomainEntity<EmployeePensionIdentifier>
        {
            public EmployeePension(IState state)
                : base(state)
            {
            }

            /// <summary>
            /// Reports EmployeePensionEntity as the stored entity type behind this projection.
            /// </summary>
            public override Type EntityType
            {
                get { return typeof (EmployeePensionEntity); }
            }
            /// <summary>
            /// The `as` cast gives null when the base navigation does not implement
            /// IEmployeePensionNavigation, and callers such as GetValidationData would then throw.
            /// </summary>
            public IEmployeePensionNavigation Navigation
            {
                get { return base.Navigation as IEmployeePensionNavigation; }
            }
            public bool PrimaryScheme { get; set; }

            public double? EmployeeAmount { get; set; }

            public double? EmployerAmount { get; set; }

            public double? EmployeeAmountAdvanced { get; set; }

            public double? EmployerAmountAdvanced { get; set; }

            public double? EmployeeAPCAmount { get; set; }

            public double? EmployeeAPCAmountAdvanced { get; set; }

            public double? EmployerAPCAmount { get; set; }

            public double? EmployerAPCAmountAdvanced { get; set; }

            public bool OverrideCompanyScheme { get; set; }

            public double? LocalEmployeePercentageFixAmount { get; set; }

            public PensionContributionType LocalEmployeePercentageFixFlag { get; set; }

            public double? LocalEmployerPercentageFixAmount { get; set; }

            public PensionContributionType LocalEmployerPercentageFixFlag { get; set; }

            public DateTime? LeftScheme { get; set; }

            public double? EmployeeOverrideAmount { get; set; }

            public PensionOverrideType Override { get; set; }

            public virtual bool ContractuallyEnrolled { get; set; }

            /// <summary>
            /// Is the employee currently contributing to the pension scheme
            /// </summary>
            /// <param name="currentProcessDate"></param>
            /// <returns></returns>
            public bool IsPensionSchemeActive(DateTime currentProcessDate)
            {
                // DateTime comparison includes the time part, so a leaving date carrying a time
                // later than a midnight process date still counts as on or after it.
                if (LeftScheme.HasValue)
                {
                    // A leaving date equal to the process date still counts as active; a leaving
                    // date one day before it counts as inactive.
                    return (LeftScheme >= currentProcessDate);
                }

                // No leaving date means the employee has not left, whatever the process date.
                return true;
            }

            public override object Clone()
            {
                // The copy shares the same State object as the original; UID and Parent are not
                // set in this initializer.
                var entity = new EmployeePension(State)
                               {
                                   PrimaryScheme = PrimaryScheme,
                                   EmployeeAmount = EmployeeAmount,
                                   EmployerAmount = EmployerAmount,
                                   EmployeeAmountAdvanced = EmployeeAmountAdvanced,
                                   EmployerAmountAdvanced = EmployerAmountAdvanced,
                                   EmployeeAPCAmount = EmployeeAPCAmount,
                                   EmployeeAPCAmountAdvanced = EmployeeAPCAmountAdvanced,
                                   EmployerAPCAmount = EmployerAPCAmount,
                                   EmployerAPCAmountAdvanced = EmployerAPCAmountAdvanced,
                                   OverrideCompanyScheme = OverrideCompanyScheme,
                                   LocalEmployeePercentageFixAmount = LocalEmployeePercentageFixAmount,
                                   LocalEmployeePercentageFixFlag = LocalEmployeePercentageFixFlag,
                                   LocalEmployerPercentageFixAmount = LocalEmployerPercentageFixAmount,
                                   LocalEmployerPercentageFixFlag = LocalEmployerPercentageFixFlag,
                                   LeftScheme = LeftScheme,
                                   EmployeeOverrideAmount = EmployeeOverrideAmount,
                                   Override = Override,
                                   ContractuallyEnrolled = ContractuallyEnrolled
                               };

                return entity;
            }

            public override int GetHashCode()
            {
                // Starts from 37 and lets the base Hash fold each value into code in turn, so the
                // order of the calls below changes the result.
                var code = 37;

                Hash(ref code, PrimaryScheme);
                Hash(ref code, EmployeeAmount);
                Hash(ref code, EmployerAmount);
                Hash(ref code, EmployeeAmountAdvanced);
                Hash(ref code, EmployerAmountAdvanced);
                Hash(ref code, EmployeeAPCAmount);
                Hash(ref code, EmployeeAPCAmountAdvanced);
                Hash(ref code, EmployerAPCAmount);
                Hash(ref code, EmployerAPCAmountAdvanced);
                Hash(ref code, OverrideCompanyScheme);
                Hash(ref code, LocalEmployeePercentageFixAmount);
                Hash(ref code, LocalEmployeePercentageFixFlag);
                Hash(ref code, LocalEmployerPercentageFixAmount);
                Hash(ref code, LocalEmployerPercentageFixFlag);
                Hash(ref code, LeftScheme);
                Hash(ref code, EmployeeOverrideAmount);
                Hash(ref code, Override);
                Hash(ref code, ContractuallyEnrolled);

                return code;
            }

            public void AdjustContribution(double employeeAdjustment)
            {
                // Replaces any earlier override amount; the value is taken as given, with no sign
                // or range check.
                EmployeeOverrideAmount = employeeAdjustment;
                // The override type is always set to AdditionalAmount here, whatever it was
                // before.
                Override = PensionOverrideType.AdditionalAmount;
            }

            public override IValidationData GetValidationData()
            {
                // Only EmployeeContributionToDate from the year-to-date record is passed into the
                // validation data.
                var ytd = Navigation.CurrentPensionYTD();

                return new EmployeePensionValidationData()
                           {
                               EmployeeContributionToDate = ytd.EmployeeContributionToDate
                           };

            }

        }
    }
