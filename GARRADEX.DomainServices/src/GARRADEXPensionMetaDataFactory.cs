using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices {

    /// <summary>
    /// Factory class to create field metadata required for updating GARRADEX employee data.
    /// </summary>
    public class GARRADEXPensionMetaDataFactory : INHSPensionMetadataFactory {

        #region INHSPensionMetadataFactory Implementations

        /// <summary>
        /// Creates the SDNumber field metadata.  This is where the validation and
        /// applicability/readonly for the field are defined.
        /// </summary>
        /// <param name="employee">
        /// The employee to check for any specific requirements
        /// </param>
        /// <returns>
        /// FieldMetadata containing the field name, applicability and validation.
        /// </returns>
        public FieldMetadata CreateSDNumberMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            // An empty or null SDNumber passes here, so the field is optional; only a value that
            // is present must be exactly 8 characters long.
            validation.Add(new DynamicFieldValidationLength() {
                MinLength       = 8,
                MaxLength       = 8,
                IsSatisfied     = (string.IsNullOrEmpty(employee.SDNumber) || employee.SDNumber.Length == 8),
                Error           = "The SDNumber must be 8 digits long."
            });
            // The SDNumber field always applies and is always editable, whatever the employee.
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "SDNumber",
                NotApplicable   = false,
                Readonly        = false
            };
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        /// <summary>
        /// Creates the JobFamily field metadata.  This is where the validation and
        /// applicability/readonly for the field are defined.
        /// </summary>
        /// <param name="employee">
        /// The employee to check for any specific requirements
        /// </param>
        /// <returns>
        /// FieldMetadata containing the field name, applicability and validation.
        /// </returns>
        public FieldMetadata CreateJobFamilyMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            // NotSet counts as "no choice made", so a new employee fails this check until a job
            // role is picked.
            validation.Add(new DynamicFieldValidationRequired() {
                IsSatisfied     = (employee.JobFamily != JobFamily.NotSet),
                Error           = "You must choose a job role."
            });
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "JobFamily",
                NotApplicable   = false,
                Readonly        = false
            };
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        /// <summary>
        /// Creates the EmploymentType field metadata.  This is where the validation and
        /// applicability/readonly for the field are defined.
        /// </summary>
        /// <param name="employee">
        /// The employee to check for any specific requirements
        /// </param>
        /// <returns>
        /// FieldMetadata containing the field name, applicability and validation.
        /// </returns>
        public FieldMetadata CreateEmploymentMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            // As with job family, NotSet is treated as missing, and no other employment type value
            // is rejected.
            validation.Add(new DynamicFieldValidationRequired() {
                IsSatisfied     = (employee.EmploymentType != GARRADEXEmploymentType.NotSet),
                Error           = "You must choose an employment type."
            });
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "EmploymentType",
                NotApplicable   = false,
                Readonly        = false
            };
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        /// <summary>
        /// Creates the WTEHours field metadata.  This is where the validation and
        /// applicability/readonly for the field are defined.
        /// </summary>
        /// <param name="employee">
        /// The employee to check for any specific requirements
        /// </param>
        /// <param name="processDate">
        /// The process date being worked on
        /// </param>
        /// <returns>
        /// FieldMetadata containing the field name, applicability and validation.
        /// </returns>
        public FieldMetadata CreateWTEMetadata(EmployeeGARRADEXData employee, DateTime processDate) {
            // From the new contribution structure onwards, WTE hours are no longer checked; the
            // range rule is still attached but always satisfied.
            bool useNewStructurePost40Hours = Helper.UseNewContributionStructure(processDate);
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            // Practitioners never use WTE hours, so the field is marked not applicable for them
            // instead of being validated.
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "WTEHours",
                NotApplicable   = (employee.IsPractitioner) ? true : false,
                Readonly        = false,
            };
            // Only officers get a range rule. An employee who is neither officer nor practitioner
            // gets an applicable field with no validation.
            if (employee.IsOfficer) {
                double min = 1.0;
                double max = 99.9;
                // Under the old structure WTE must lie in 1.0 to 99.9 inclusive, so 0 (an unset
                // value) fails and 37.5 passes.
                validation.Add(new DynamicFieldValidationRange() {
                    IsSatisfied = useNewStructurePost40Hours ? true : employee.WTEHours >= min && employee.WTEHours <= max,
                    MinValue    = min,
                    MaxValue    = max,
                    Error       = "You must enter the employee's whole time equivalent hours."
                });
            }
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        /// <summary>
        /// Creates the ContractedHours field metadata.  This is where the validation and
        /// applicability/readonly for the field are defined.
        /// </summary>
        /// <param name="employee">
        /// The employee to check for any specific requirements
        /// </param>
        /// <param name="processDate">
        /// The process date being worked on
        /// </param>
        /// <returns>
        /// FieldMetadata containing the field name, applicability and validation.
        /// </returns>
        public FieldMetadata CreateContractedHoursMetadata(EmployeeGARRADEXData employee, DateTime processDate) {
            // The field starts read-only and is unlocked only by the branches below, so any
            // employee who matches no branch cannot edit it.
            bool readonlyField = true;
            bool useNewStructurePost40Hours = Helper.UseNewContributionStructure(processDate);
            double? contractedHours = employee.ContractedHours;
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            FieldMetadata fieldMetadata = new FieldMetadata {
                Name = "ContractedHours"
            };

            // Under the new structure contracted hours apply to officers and practitioners alike.
            // Under the old structure they apply only to part-time non-practitioners.
            if (useNewStructurePost40Hours) {
                if (employee.IsOfficer || employee.IsPractitioner) {
                    // The field stays locked until an employment type is chosen, but the
                    // validations below are still added while it is locked.
                    readonlyField = employee.EmploymentType == GARRADEXEmploymentType.NotSet;

                    double min = 1.0;
                    double max = 999.9;

                    validation.Add(new DynamicFieldValidationRequired() {
                        IsSatisfied = contractedHours != null,
                        Error       = "You must enter the employee's contracted hours."
                    });
                    // The null check is repeated here, so a missing value fails both the required
                    // rule and the range rule. The range is 1.0 to 999.9.
                    validation.Add(new DynamicFieldValidationRange() {
                        IsSatisfied = contractedHours != null && contractedHours >= min && contractedHours <= max,
                        MinValue    = min,
                        MaxValue    = max,
                        Error       = "You must enter the employee's contracted hours."
                    });
                }
            } else {
                // Under the old structure practitioners are marked not applicable, although the
                // part-time branch below can still make the field editable.
                fieldMetadata.NotApplicable = (employee.IsPractitioner) ? true : false;
                if (employee.IsPartTime) {
                    readonlyField = false;
                    double min          = 1.0;
                    // Under the old structure contracted hours cannot exceed WTE hours. For
                    // example, with WTE 37.5 a value of 20 passes and 40 fails; with WTE 0 every
                    // value fails.
                    double maxcontracted   = employee.WTEHours;
                    validation.Add(new DynamicFieldValidationRequired() {
                        IsSatisfied     = (contractedHours != null),
                        Error           = "You must enter the employee's contracted hours."
                    });
                    validation.Add(new DynamicFieldValidationRange() {
                        IsSatisfied     = (contractedHours == null) || ((contractedHours != null) && (contractedHours.Value >= min && contractedHours.Value <= maxcontracted)),
                        MinValue        = min,
                        MaxValue        = maxcontracted,
                        Error           = "You must enter the employee's contracted hours."
                    });
                }
            }

            fieldMetadata.Readonly      = readonlyField; 
            fieldMetadata.Validation.AddRange(validation);

            return fieldMetadata;
        }

        public FieldMetadata CreateHourlyRateMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "HourlyRate",
                NotApplicable   = (employee.IsPractitioner) ? true : false,
                Readonly        = false
            };
            // Null passes, so an hourly rate is optional for officers; a value that is present
            // must be 0.01 to 999.99.
            if (employee.IsOfficer) {
                double? hourlyRate = employee.HourlyRate;
                double min = 0.01;
                double max = 999.99;
                validation.Add(new DynamicFieldValidationRange() {
                    IsSatisfied     = (hourlyRate == null) || ((hourlyRate != null) && (hourlyRate.Value >= min && hourlyRate.Value <= max)),
                    MinValue        = min,
                    MaxValue        = max,
                    Error           = "You must enter the employee's hourly rate."
                });
            }
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        /// <summary>
        /// The salary is always read-only and only shown for part-time employees; it carries no
        /// validation.
        /// </summary>
        public FieldMetadata CreateOfficerPartTimeSalaryMetadata(EmployeeGARRADEXData employee) {
            return new FieldMetadata() {
                Name            = "OfficerSalary",
                NotApplicable   = (employee.IsPartTime) ? false : true,
                Readonly        = true
            };
        }

        public FieldMetadata CreateOfficerSalaryAdjustmentMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "OfficerSalaryAdjustment",
                NotApplicable   = (employee.IsPractitioner) ? true : false,
                Readonly        = false
            };
            if (employee.IsOfficer) {
                double? salaryAdjustment = employee.OfficerSalaryAdjustment;
                // The lower bound is minus the current salary, so the adjustment can reduce the
                // salary to zero but not below. For example, with salary 30000 the lowest allowed
                // value is -30000.
                double min      = -employee.OfficerSalary; // Max amount to remove
                double max      = 99999999.99;
                // This rule sets no Error text, unlike the other rules in this factory.
                validation.Add(new DynamicFieldValidationRange() {
                    IsSatisfied = (salaryAdjustment == null) || ((salaryAdjustment != null) && (salaryAdjustment.Value >= min && salaryAdjustment.Value <= max)),
                    MinValue    = min,
                    MaxValue    = max,
                });
            }
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        public FieldMetadata CreateGARRADEXAnnualisedSalaryMetadata(EmployeeGARRADEXData employee) {
            List<IDynamicFieldValidation> validation = new List<IDynamicFieldValidation>();
            FieldMetadata fieldMetadata = new FieldMetadata() {
                Name            = "GARRADEXAnnualisedSalary",
                NotApplicable   = false,
                Readonly        = (employee.IsOfficer) ? true : false
            };
            if (employee.IsPractitioner) {
                double? annualisedSalary = employee.GARRADEXAnnualisedSalary;
                double min = 0.01;
                double max = 99999999.99;
                validation.Add(new DynamicFieldValidationRequired() {
                    IsSatisfied = (annualisedSalary != null),
                    Error       = "You must enter the employee's annual salary."
                });
                validation.Add(new DynamicFieldValidationRange() {
                    IsSatisfied = (annualisedSalary == null) || ((annualisedSalary != null) && (annualisedSalary.Value >= min && annualisedSalary.Value <= max)),
                    MinValue    = min,
                    MaxValue    = max,
                    Error       = "You must enter the employee's annual salary."
                });
            }
            fieldMetadata.Validation.AddRange(validation);
            return fieldMetadata;
        }

        #endregion

    }

}
