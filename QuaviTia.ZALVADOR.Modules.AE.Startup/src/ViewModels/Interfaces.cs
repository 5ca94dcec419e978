/*
 * Names the steps of organising employee data and the contract a provider for one step meets:
 * which step it serves, which employee wrappers it passes on, validation switches, clearing and
 * deactivation.
 */
namespace AE.HillValley.ViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using AE.HillValley.Wrappers;

    /// <summary>
    /// Members are numbered 0 to 4 as written, so reordering them changes their values.
    /// </summary>
    public enum OrganiseDataEnum
    {
        [Description("Employees not in a pension")]
        EmployeesNotInAPension,
        [Description("How did they join")]
        HowDidTheyJoin,
        [Description("How did they leave")]
        HowDidTheyLeave,
        [Description("Postponed until when")]
        PostponedUntilWhen,
        [Description("Summary")]
        Summary
    }

    public interface IOrganiseDataEmployeeWrapperProvider
    {
        OrganiseDataEnum Step { get; }

        IEnumerable<HillValleyEmployeeWrapper> ItemsForNextStep { get; }

        void Clear();

        void EnableAllValidation(bool validateNow = false);

        void DisableAllValidation(bool clearErrors = false);

        void Deactivate();

        bool HasChanges { get; }

        bool IsLoading { get; }

        int HelpId { get; }
    }
}
