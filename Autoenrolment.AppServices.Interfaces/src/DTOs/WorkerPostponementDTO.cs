/*
 * Holds a worker's postponement type, period, end date and a table of possible start dates.
 */
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class WorkerPostponementDTO : IDTO
    {
        /// <summary>
        /// These four members are public fields rather than properties.
        /// </summary>
        public WorkerPostponementType WorkerPostponementType;
        public WorkerPostponementPeriod WorkerPostponementPeriod;
        /// <summary>
        /// Looked up as StartDate[postponement period][payment period]; a null date means no start
        /// date for that pair.
        /// </summary>
        public Dictionary<WorkerPostponementPeriod, Dictionary<EmployeePaymentPeriod, DateTime?>> StartDate;
        public DateTime? WorkerPostponementEndDate;

        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}
