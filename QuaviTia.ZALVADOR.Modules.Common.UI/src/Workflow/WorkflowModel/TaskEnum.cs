/*
 * Names the workflow tasks and declares a provider that maps a task to a view model type. Unknown
 * is the zero value, so an unset task reads as Unknown.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using System;

    public interface ITaskViewModelTypeProvider
    {
        /// <summary>
        /// Returns the view model type to show for the given task.
        /// </summary>
        Type GetTaskViewModelType(TaskEnum task);
    }

    public enum TaskEnum
    {
        Unknown,

        GrantAccess,
        SetupPensionSchemes,
        SetupPayElements,
        ConfirmNonUKWorkers,

        GuidancePayrollBAU,

        RestoreData,
        SendLetters,
        SendLettersPensionCentre,
        SendLettersPostponement,
        SendNestData,
        SendPeoplesData,

        PostponeWorkers,

        Done,

        OrganiseData,

        RecordTPRAdvice,
        RegisterPDX,
        SyncPayroll,

        // The name the task model gives the zero value.
        NoTask = Unknown
    }
}
