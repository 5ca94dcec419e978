/*
 * Holds one employee's identity, auto-enrolment status, pay period, qualifying schemes, and
 * opt-in, opt-out and postponement dates as a plain IDTO with settable properties.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class HillValleyEmployeeDTO : IDTO
    {
        /// <summary>
        /// Recomputed on each read from Forename and Surname with one space between them. A null
        /// part interpolates as empty, so Forename "Ann" with a null Surname gives "Ann " with a
        /// trailing space.
        /// </summary>
        public string FullName => $"{Forename} {Surname}";

        #region IDTO Implementation
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string NINumber { get; set; }

        public AutoEnrolmentStatus AEStatus { get; set; }

        public int Reference { get; set; }

        public DateTime? WorkEndDate { get; set; }

        public EmployeePaymentPeriod PayPeriod { get; set; }

        public ICollection<EmployeePensionDTO> EmployeeQualifyingSchemes { get; set; }

        public DateTime? OptInRequestReceived { get; set; }

        public DateTime? OptOutRequestReceived { get; set; }

        public PensionSchemeDTO PensionSchemeToOptOutOf { get; set; }

        public DateTime? OptedOutSchemeJoinedDate { get; set; }

        public DateTime? PostponementEnd { get; set; }

        public DateTime? EligibleJobholderStatusAchieved { get; set; }
    }
}
