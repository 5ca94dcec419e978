/*
 * Describes a validation failure tied to one employee, carrying the employee's identity, the error
 * text and what was being attempted. One pair of constructors serves imports and records a single
 * ImportType. The other pair serves exports and records a list of ExportType actions, the period
 * start and an alternative unique id. Each EmployeeValidationResult builds its EmployeeValidation
 * from the same arguments and copies the error into Description. The text is therefore reachable
 * both through the base result and through the nested detail.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class EmployeeValidationResult : ValidationResultClientImpl, IEmployeeValidationResult
    {
        public IEmployeeValidation EmployeeValidation { get; private set; }

        public EmployeeValidationResult(string name, string niNumber, string reference, string error, ImportType action)
        {
            Description = error;
            EmployeeValidation = new EmployeeValidation(name, niNumber, reference, error, action);
        }

        public EmployeeValidationResult(string alternativeUniqueId, string name, string niNumber, string reference, string error, List<ExportType> actions, DateTime periodStartDate)
        {
            Description = error;
            this.EmployeeValidation = new EmployeeValidation(alternativeUniqueId, name, niNumber, reference, error, actions, periodStartDate);
        }
    }

    public class EmployeeValidation : IEmployeeValidation
    {
        public string Name { get; set; }
        public string Ref { get; set; }
        public string NiNumber { get; set; }
        public string Error { get; set; }
        public ImportType Action { get; set; }

        public string AlternativeUniqueId { get; set; }
        public List<ExportType> ExportActions { get; set; }
        public DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Import form: ExportActions and AlternativeUniqueId stay null, and PeriodStartDate stays
        /// at DateTime.MinValue.
        /// </summary>
        public EmployeeValidation(string name, string niNumber, string reference, string error, ImportType action)
        {
            Name = name;
            Ref = reference;
            NiNumber = niNumber;
            Error = error;
            Action = action;
        }

        /// <summary>
        /// Export form: Action keeps the enum's default value.
        /// </summary>
        public EmployeeValidation(string alternativeUniqueId, string name, string niNumber, string reference, string error,
            List<ExportType> exportActions, DateTime periodStartDate)
        {
            Name = name;
            Ref = reference;
            NiNumber = niNumber;
            Error = error;
            this.ExportActions = exportActions;
            this.AlternativeUniqueId = alternativeUniqueId;
            PeriodStartDate = periodStartDate;
        }
    }
}
