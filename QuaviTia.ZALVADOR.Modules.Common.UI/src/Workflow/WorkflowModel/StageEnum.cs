/*
 * Names the stages a workflow can be in. Unknown is the zero value, so an unset stage reads as
 * Unknown.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    public enum StageEnum
    {
        Unknown,

        SetupPayroll,

        SendLetters,

        PostponeEmployees,

        OrganiseData,

        Done,

        ManualOrNone,

        ConsultWithTPR,
        RestoreData,
        PayrollBAU,
        ClosureTasks,
        PostponeOrAssess,

        AcceptToContinue,
        SetupPDX,
        SetupPDXOrContinue
    }
}
