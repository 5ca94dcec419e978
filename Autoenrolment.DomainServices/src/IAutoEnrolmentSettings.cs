/*
 * Describes an employer's auto-enrolment settings: TPR and plain staging dates, employee grouping,
 * the default pension scheme, three postponement options, the staging-date postponement type and a
 * TPR registration due date.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    public interface IAutoEnrolmentSettings
    {
        DateTime? TPRStagingDate { get; set; }
        DateTime? StagingDate { get; set; }
        GroupEmployeeOption GroupEmployeesBy { get; set; }
        short? DefaultPensionScheme { get; set; }
        PostponementOption PostponeNewStarters { get; set; }
        PostponementOption PostponePaySpike { get; set; }
        PostponementOption PostponeTwentyTwo { get; set; }
        StagingDatePostponementOption StagingDatePostponementType { get; set; }
        /// <summary>
        /// The relative-postponement flag is read and written only through this method pair.
        /// </summary>
        bool UseRelativePostponementDate();
        void SetUseRelativePostponementDate(bool useRelative);
        DateTime? GetTPRRegistrationDueDate(DateTime? stagingDate = null);
        void SetDefaultPensionScheme(PensionSchemeIdentifier scheme);
        Projections.PensionScheme GetDefaultPensionScheme(EmployeeIdentifier employeeUid = null);
    }
}
