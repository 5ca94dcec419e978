/*
 * Serves five sample correspondence records for the correspondence service contract. The list is
 * created on the first call to GetCorrespondenceEmployees and cached in a field. Later calls on
 * the same instance return that same list object, including any changes a caller made to it. The
 * letter-adding methods record nothing and return DesignTimeResult.Instance.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeCorrespondenceOperations : ICorrespondenceOperations
    {
        /// <summary>
        /// Cache for the sample records. It stays null until the first query and is then reused for
        /// as long as the instance lives.
        /// </summary>
        private List<EmployeeCorrespondenceDTO> _corres;

        /// <summary>
        /// Implemented explicitly, so this method can be reached only through an
        /// ICorrespondenceOperations reference and not on the class type itself.
        /// </summary>
        IResult<ICollection<EmployeeCorrespondenceDTO>> ICorrespondenceOperations.GetCorrespondenceEmployees()
        {
            var result = new DesignTimeResult<ICollection<EmployeeCorrespondenceDTO>>();
            // Due and given dates are worked out from DateTime.Now when the list is first built.
            // They are not recomputed on later calls, so they keep the offsets from that first
            // moment.
            if (_corres == null)
            {
                _corres = new List<EmployeeCorrespondenceDTO>
                {
                    new EmployeeCorrespondenceDTO
                    {
                        // The first three records set DateDue (5, 10 and 8 days ahead) and leave
                        // DateGiven unset. The last two set DateGiven (30 and 40 days back) and
                        // leave DateDue unset. This gives a mix of outstanding items and items
                        // already sent, from both User and Provider senders.
                        EmployeeName = "Test Employee 1",
                        Format = CorrespondenceFormat.Paper,
                        Reference = 1,
                        InformationType = AEInformationGiven.Enrolment,
                        Group = "Something",
                        DateDue = DateTime.Now.AddDays(5),
                        SentBy = "User"
                    },
                    new EmployeeCorrespondenceDTO
                    {
                        EmployeeName = "Test Employee 2",
                        Format = CorrespondenceFormat.Email,
                        Reference = 2,
                        InformationType = AEInformationGiven.PreEnrolment,
                        Group = "Something",
                        DateDue = DateTime.Now.AddDays(10),
                        SentBy = "User"
                    },
                    new EmployeeCorrespondenceDTO
                    {
                        EmployeeName = "Test Employee 3",
                        Format = CorrespondenceFormat.Paper,
                        Reference = 3,
                        InformationType = AEInformationGiven.ProviderEmployee,
                        Group = "Something",
                        DateDue = DateTime.Now.AddDays(8),
                        SentBy = "Provider"
                    },
                    new EmployeeCorrespondenceDTO
                    {
                        EmployeeName = "Inigo Montoya",
                        Format = CorrespondenceFormat.Email,
                        Reference = 4,
                        InformationType = AEInformationGiven.PreEnrolment,
                        Group = "Something",
                        DateGiven = DateTime.Now.AddDays(-30),
                        SentBy = "Provider"
                    },
                    new EmployeeCorrespondenceDTO
                    {
                        EmployeeName = "Kay Tar Ham",
                        Format = CorrespondenceFormat.Paper,
                        Reference = 5,
                        InformationType = AEInformationGiven.ProviderEmployee,
                        Group = "Something",
                        DateGiven = DateTime.Now.AddDays(-40),
                        SentBy = "User"
                    }
                };
            }
            result.Data = _corres;
            return result;
        }

        /// <summary>
        /// The collection is never read, so null, empty or duplicate entries all give the same
        /// DesignTimeResult.Instance.
        /// </summary>
        public IResult AddEligibleLetters(ICollection<IClientIdentifier> employees)
        {
            return DesignTimeResult.Instance;
        }

        /// <summary>
        /// Like the bulk version, this reads nothing from the employee and records nothing.
        /// </summary>
        public IResult AddEnrolmentJobholderLetter(IClientIdentifier employee)
        {
            return DesignTimeResult.Instance;
        }
    }
}
