/*
 * Keeps the auto-enrolment settings in private fields of one instance and returns freshly
 * generated lists of cost centres and departments. Each Set method stores its value only when the
 * operation is Edit and returns the shared DesignTimeResult.Instance either way. The matching Get
 * method wraps the current field in a new result, so values last only as long as the object.
 * Pension scheme overrides are seeded with two department overrides on first read. Several path,
 * staging and cyclical members throw NotSupportedException instead of returning a result.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace AECommon.DesignTime
{
    /// <inheritdoc />
    public class DesignTimeSettingsOperations : ISettingsOperations
    {
        /// <summary>
        /// Starts as an empty scheme, not null, so GetDefaultPensionScheme returns an object until
        /// SetDefaultPensionScheme stores something else, which may be null.
        /// </summary>
        private PensionSchemeDTO _defaultPension = new PensionSchemeDTO();
        /// <summary>
        /// Stays Department until SetGroupEmployeesBy is called with Edit.
        /// </summary>
        private GroupEmployeeOption _groupByOption = GroupEmployeeOption.Department;
        /// <summary>
        /// The three postponement fields start at the enum's default value and change only through
        /// their setters with Edit.
        /// </summary>
        private PostponementOption _newStarterPostponementOption;
        private PostponementOption _paySpikePostponementOption;
        /// <summary>
        /// Null means not yet seeded. GetPensionSchemeOverrides fills it on first read, and
        /// UpdatePensionSchemeOverrides never sets it back to null.
        /// </summary>
        private List<PensionSchemeOverrideDTO> _pensionSchemeOverrides;
        /// <summary>
        /// Null until SetTPRStagingDate stores a value with Edit.
        /// </summary>
        private DateTime? _tprStagingDate;
        private PostponementOption _twentySecondBirthdayPostponementOption;

        /// <inheritdoc />
        public IResult<ICollection<CostCentreDTO>> GetCostCentres()
        {
            // A new list is built on each call, so a caller can change it without affecting later
            // calls.
            List<CostCentreDTO> result = new List<CostCentreDTO>();

            // Builds ten centres with i from 1 to 10, each with Reference i, the name "CostCentre
            // i" and the UID Value i as text; for example, i = 3 gives "CostCentre 3", Reference 3
            // and UID "3".
            for (int i = 1; i <= 10; i++)
            {
                result.Add(new CostCentreDTO()
                {
                    Name = string.Format("CostCentre {0}", i),
                    Reference = i,
                    UID = new DesignTimeUID()
                    {
                        Value = i.ToString()
                    }
                });
            }

            return new DesignTimeResult<ICollection<CostCentreDTO>>()
            {
                Data = result
            };
        }

        /// <inheritdoc />
        public IResult<PensionSchemeDTO> GetDefaultPensionScheme()
        {
            return new DesignTimeResult<PensionSchemeDTO>()
            {
                Data = _defaultPension
            };
        }
        /// <inheritdoc />
        public IResult<ICollection<DepartmentDTO>> GetDepartments()
        {
            List<DepartmentDTO> result = new List<DepartmentDTO>();

            // Follows the cost-centre pattern but builds fifteen departments, references 1 to 15.
            for (int i = 1; i <= 15; i++)
            {
                result.Add(new DepartmentDTO()
                {
                    DepartmentName = string.Format("Department {0}", i),
                    Reference = i,
                    UID = new DesignTimeUID()
                    {
                        Value = i.ToString()
                    }
                });
            }

            return new DesignTimeResult<ICollection<DepartmentDTO>>()
            {
                Data = result
            };
        }

        /// <inheritdoc />
        public IResult<GroupEmployeeOption> GetGroupEmployeesBy()
        {
            return new DesignTimeResult<GroupEmployeeOption>()
            {
                Data = _groupByOption
            };
        }

        /// <inheritdoc />
        public IResult<PostponementOption> GetNewStarterPostponementOption()
        {
            return new DesignTimeResult<PostponementOption>()
            {
                Data = _newStarterPostponementOption
            };
        }

        /// <inheritdoc />
        public IResult<PostponementOption> GetPaySpikePostponementOption()
        {
            return new DesignTimeResult<PostponementOption>()
            {
                Data = _paySpikePostponementOption
            };
        }

        /// <inheritdoc />
        public IResult<ICollection<PensionSchemeOverrideDTO>> GetPensionSchemeOverrides()
        {
            // Seeding happens only while the field is null. After
            // UpdatePensionSchemeOverrides(Edit, null), a read returns an empty list and the two
            // samples do not come back.
            if (_pensionSchemeOverrides == null)
            {
                _pensionSchemeOverrides = new List<PensionSchemeOverrideDTO>();
                // The first sample maps department group 1 to scheme "Test", with UID values "1".
                _pensionSchemeOverrides.Add(new PensionSchemeOverrideDTO()
                {
                    GroupBy = GroupEmployeeOption.Department,
                    GroupReference = 1,
                    Scheme = new PensionSchemeDTO()
                    {
                        PensionDescription = "Test",
                        UID = new DesignTimeUID()
                        {
                            Value = "1"
                        }
                    },
                    UID = new DesignTimeUID()
                    {
                        Value = "1"
                    }
                });

                // The second sample maps department group 2 to scheme "Test2", with UID values
                // "2".
                _pensionSchemeOverrides.Add(new PensionSchemeOverrideDTO()
                {
                    GroupBy = GroupEmployeeOption.Department,
                    GroupReference = 2,
                    Scheme = new PensionSchemeDTO()
                    {
                        PensionDescription = "Test2",
                        UID = new DesignTimeUID()
                        {
                            Value = "2"
                        }
                    },
                    UID = new DesignTimeUID()
                    {
                        Value = "2"
                    }
                });
            }

            // Returns the stored list itself, not a copy, so edits by the caller change what later
            // reads return.
            return new DesignTimeResult<ICollection<PensionSchemeOverrideDTO>>()
            {
                Data = _pensionSchemeOverrides
            };
        }

        /// <inheritdoc />
        public IResult<DateTime?> GetTPRRegistrationDueDate(DateTime? stagingDate = null)
        {
            // The due date is ten days after the given staging date. The null-conditional turns a
            // null staging date into null, and the stored staging date is not consulted.
            return new DesignTimeResult<DateTime?>()
            {
                Data = stagingDate?.AddDays(10)
            };
        }
        /// <inheritdoc />
        public IResult<DateTime?> GetTPRStagingDate()
        {
            return new DesignTimeResult<DateTime?>()
            {
                Data = _tprStagingDate
            };
        }

        /// <inheritdoc />
        public IResult<PostponementOption> GetTwentySecondBirthdayPostponementOption()
        {
            return new DesignTimeResult<PostponementOption>()
            {
                Data = _twentySecondBirthdayPostponementOption
            };
        }

        /// <inheritdoc />
        public IResult SetDefaultPensionScheme(CommandOperation operation, PensionSchemeDTO scheme)
        {
            // Any operation other than Edit leaves the scheme unchanged but returns the same
            // result instance, so the result does not tell the two cases apart.
            if (operation == CommandOperation.Edit)
            {
                _defaultPension = scheme;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetGroupEmployeesBy(CommandOperation operation, GroupEmployeeOption option)
        {
            if (operation == CommandOperation.Edit)
            {
                _groupByOption = option;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetNewStarterPostponementOption(CommandOperation operation, PostponementOption option)
        {
            if (operation == CommandOperation.Edit)
            {
                _newStarterPostponementOption = option;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetPaySpikePostponementOption(CommandOperation operation, PostponementOption option)
        {
            if (operation == CommandOperation.Edit)
            {
                _paySpikePostponementOption = option;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetTPRStagingDate(CommandOperation operation, DateTime? stagingDate)
        {
            if (operation == CommandOperation.Edit)
            {
                _tprStagingDate = stagingDate;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetTwentySecondBirthdayPostponementOption(CommandOperation operation, PostponementOption option)
        {
            if (operation == CommandOperation.Edit)
            {
                _twentySecondBirthdayPostponementOption = option;
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult UpdatePensionSchemeOverrides(CommandOperation operation, ICollection<PensionSchemeOverrideDTO> overrides)
        {
            if (operation == CommandOperation.Edit)
            {
                // A null collection clears the overrides to an empty list; it does not reseed the
                // samples.
                if (overrides == null)
                {
                    _pensionSchemeOverrides = new List<PensionSchemeOverrideDTO>();
                }
                else
                {
                    // ToList makes a new list, so later changes to the caller's collection do not
                    // reach the stored overrides.
                    _pensionSchemeOverrides = overrides.ToList();
                }
            }

            return DesignTimeResult.Instance;
        }

        /// <inheritdoc />
        public IResult SetDefaultPensionScheme(CommandOperation operation, IClientIdentifier schemeID)
        {
            // Only the overload that takes a scheme DTO stores a default scheme; this
            // identifier-based one throws.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<PostStagingDateDetailsDTO> GetPostStagingDateDetails()
        {
            // The nested initializer sets TPRStagingDate on the object Data already refers to
            // instead of giving Data a new object. No stored field is read.
            return new DesignTimeResult<PostStagingDateDetailsDTO>()
            {
                Data =
                {
                    TPRStagingDate = new DateTime(1985, 10, 25)
                }
            };
        }

        /// <inheritdoc />
        public IResult SetPostStagingDateDetails(CommandOperation operation, PostStagingDateDetailsDTO value)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<string> RequestCompanyDocumentPath(string requestedName, bool exact)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<string> RequestEmployeeDocumentPath(string requestedName, bool exact, int employeeId)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<string> RequestDocumentPath(PathRequestDTO pathRequest)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<bool> LockTprStagingDate()
        {
            // Reports the staging date as not locked.
            return new DesignTimeResult<bool>()
            {
                Data = false
            };
        }

        /// <inheritdoc />
        public IResult SetHillValleyPostStagingDate(CommandOperation operation, DateTime? stagingDate)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public IResult<CyclicalReEnrolmentDetailsDTO> GetCyclicalReEnrolmentDetails()
        {
            // Returns a result with no Data set; this class keeps no cyclical details.
            return new DesignTimeResult<CyclicalReEnrolmentDetailsDTO>();
        }

        /// <inheritdoc />
        public IResult<bool> BypassPostStagingDateSetup()
        {
            // Data is not set here.
            return new DesignTimeResult<bool>();
        }

        /// <inheritdoc />
        public IResult UpdatePostStagingDateDetails(DateTime? stagingDate)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public int GetCyclicalReenrolmentDetailsCount()
        {
            throw new NotSupportedException();
        }
    }
}
