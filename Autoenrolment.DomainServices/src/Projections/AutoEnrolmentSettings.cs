/*
 * Holds a set of auto-enrolment settings and derives values from them. The settings cover staging
 * dates, employee grouping, postponement choices and a default pension scheme kept as a short
 * reference. The registration due date comes from a staging date by a month offset, one day back,
 * and a roll-forward past weekends. The default scheme is resolved through the narrowed
 * navigation. For a given employee, cost-centre and department overrides can replace it, and a
 * department match is applied last.
 */
using System;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Projections
{
    public class AutoEnrolmentSettings : BaseProjectedDomainEntity<AutoEnrolmentSettingIdentifier>, IAutoEnrolmentSettings
    {
        public AutoEnrolmentSettings(IState state) : base(state) {}
        public override Type EntityType => typeof(AutoEnrolmentSettingEntity);
        /// <summary>
        /// Narrows the base navigation with `as`. If the base supplies another type this is null,
        /// and the scheme, override and employee lookups below throw.
        /// </summary>
        public new IAESettingsNavigation Navigation
        {
            get => base.Navigation as IAESettingsNavigation;
        }

        /// <summary>
        /// Copies the eight settings but not PhasingUserConfirmed or PhasingConfirmationYearEnd.
        /// Those two start at their defaults in the copy and are also left out of the hash.
        /// </summary>
        public override object Clone()
        {
            return new AutoEnrolmentSettings(State)
            {
                TPRStagingDate=TPRStagingDate,
                StagingDate=StagingDate,
                GroupEmployeesBy=GroupEmployeesBy,
                DefaultPensionScheme=DefaultPensionScheme,
                PostponeNewStarters=PostponeNewStarters,
                PostponePaySpike=PostponePaySpike,
                PostponeTwentyTwo=PostponeTwentyTwo,
                StagingDatePostponementType=StagingDatePostponementType
            };
        }

        public override int GetHashCode()
        {
            var hash = 37;

            Hash(ref hash, TPRStagingDate);
            Hash(ref hash, StagingDate);
            Hash(ref hash, GroupEmployeesBy);
            Hash(ref hash, DefaultPensionScheme);
            Hash(ref hash, PostponeNewStarters);
            Hash(ref hash, PostponePaySpike);
            Hash(ref hash, PostponeTwentyTwo);
            Hash(ref hash, StagingDatePostponementType);

            return hash;
        }

        #region Settings Methods

        public DateTime? TPRStagingDate { get; set; }

        public DateTime? StagingDate { get; set; }

        public GroupEmployeeOption GroupEmployeesBy { get; set; }

        public short? DefaultPensionScheme { get; set; }

        public PostponementOption PostponeNewStarters { get; set; }

        public PostponementOption PostponePaySpike { get; set; }

        public PostponementOption PostponeTwentyTwo { get; set; }

        public StagingDatePostponementOption StagingDatePostponementType { get; set; }

        /// <summary>
        /// Only the Relative option counts as relative. Every other value, including the default,
        /// reads as false.
        /// </summary>
        public bool UseRelativePostponementDate()
        {
            return StagingDatePostponementType == StagingDatePostponementOption.Relative;
        }

        /// <summary>
        /// Writes back one of the two options, so a round trip through these two methods keeps the
        /// flag.
        /// </summary>
        public void SetUseRelativePostponementDate(bool useRelative)
        {
            StagingDatePostponementType = useRelative ? StagingDatePostponementOption.Relative : StagingDatePostponementOption.Absolute;
        }

        /// <summary>
        /// Works out the registration due date from the given staging date, or from TPRStagingDate
        /// when none is passed. It returns null when both are null.
        /// </summary>
        public DateTime? GetTPRRegistrationDueDate(DateTime? stagingDate = null)
        {
            DateTime? tprRegistrationDueDate = null;
            if (stagingDate == null)
            {
                stagingDate = TPRStagingDate;
            }

            if (stagingDate != null)
            {
                // Staging dates on or after the fixed cutoff get five months added; earlier ones
                // get four.
                if (stagingDate >= new DateTime(2014, 1, 1))
                {
                    tprRegistrationDueDate = stagingDate.Value.AddMonths(5);
                }
                else
                {
                    tprRegistrationDueDate = stagingDate.Value.AddMonths(4);
                }
                // Steps back one day, so the due date is the day before the month-offset date.
                tprRegistrationDueDate = tprRegistrationDueDate.Value.AddDays(-1);

                bool doAgain = true;

                // Each pass that finds a weekend adds one day and sets doAgain to false, which
                // forces another pass. A Saturday therefore moves to Sunday and then to Monday,
                // and the loop stops on the first weekday.
                do
                {
                    doAgain = true;
                    if (tprRegistrationDueDate.Value.DayOfWeek == DayOfWeek.Saturday ||
                        tprRegistrationDueDate.Value.DayOfWeek == DayOfWeek.Sunday)
                    {
                        tprRegistrationDueDate = tprRegistrationDueDate.Value.AddDays(1);
                        doAgain = false;
                    }
                } while (doAgain == false);
            }
            return tprRegistrationDueDate;
        }

        /// <summary>
        /// Stores the scheme's PensionReference as a short. A null scheme clears the default.
        /// </summary>
        public void SetDefaultPensionScheme(PensionSchemeIdentifier scheme)
        {
            if (scheme != null)
            {
                DefaultPensionScheme = (short)scheme.PensionReference;
            }
            else
            {
                DefaultPensionScheme = null;
            }
        }

        /// <summary>
        /// Resolves the scheme for an employee. It starts from the default scheme looked up by
        /// reference, and overrides are consulted only when that default exists and an employee
        /// identifier is given. A matching cost-centre override replaces the default first, and a
        /// matching department override then replaces that. For an employee who matches both, the
        /// department scheme wins.
        /// </summary>
        public virtual PensionScheme GetDefaultPensionScheme(EmployeeIdentifier employeeUid = null)
        {
            PensionScheme scheme = null;

            if (DefaultPensionScheme != null)
            {
                scheme = Navigation.PensionScheme(DefaultPensionScheme.Value);
            }

            if (scheme != null && employeeUid != null)
            {
                // All overrides are fetched once and scanned for each grouping kind. An employee
                // not found through navigation keeps the default scheme.
                ICollection<AutoEnrolmentSettingsOverride> overrides = Navigation.Overrides();
                Employee employee = Navigation.Employee(employeeUid);

                if (employee != null)
                {
                    if (employee.CostCentre != null || employee.Department != null)
                    {
                        if (employee.CostCentre != null)
                        {
                            // The cost centre is cast directly to CostCentreIdentifier, so a value
                            // of any other identifier type throws InvalidCastException.
                            int ccRef = ((CostCentreIdentifier)employee.CostCentre).Reference;

                            foreach (AutoEnrolmentSettingsOverride aeOverride in overrides)
                            {
                                AutoEnrolmentSettingsOverrideIdentifier uid = aeOverride.TypedUID;
                                if (uid.GroupEmployeesByOverride == GroupEmployeeOption.Cost_Centre
                                    && uid.Reference == ccRef)
                                {
                                    // Overrides without a SchemeReference are skipped, so the scan
                                    // goes on to a later matching entry. The first match that has
                                    // a reference ends the scan.
                                    if (aeOverride.SchemeReference != null)
                                    {
                                        scheme = aeOverride.Navigation.PensionScheme();
                                        break;
                                    }
                                }
                            }
                        }
                        // Runs after the cost-centre scan, whatever that scan found, so a
                        // department override takes precedence.
                        if (employee.Department != null)
                        {
                            int departmentRef = ((DepartmentIdentifier)employee.Department).Reference;

                            foreach (AutoEnrolmentSettingsOverride aeOverride in overrides)
                            {
                                AutoEnrolmentSettingsOverrideIdentifier uid = aeOverride.TypedUID;
                                if (uid.GroupEmployeesByOverride == GroupEmployeeOption.Department
                                    && uid.Reference == departmentRef)
                                {
                                    if (aeOverride.SchemeReference != null)
                                    {
                                        scheme = aeOverride.Navigation.PensionScheme();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return scheme;
        }

        /// <summary>
        /// Phasing confirmation state, not included in Clone or GetHashCode.
        /// </summary>
        public bool PhasingUserConfirmed { get; set; }

        public DateTime? PhasingConfirmationYearEnd { get; set; }

        #endregion Settings Methods
    }
}
