/*
 * Holds a company's name, telephone, current process date, tax week and tax month, and whether
 * online reports are set up; the nullable date and period fields let each be absent.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class CompanyDto : IDTO
    {
        /// <inheritdoc />
        public IClientIdentifier UID { get; set; }

        ///<inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string CompanyName { get; set; }

        public string Telephone { get; set; }

        public DateTime? CurrentProcessDate { get; set; }

        public short? CurrentTaxWeek { get; set; }

        public short? CurrentTaxMonth { get; set; }

        /// <summary>
        /// As a plain bool it reads false until set.
        /// </summary>
        public bool OnlineReportsSetup { get; set; }
    }
}
