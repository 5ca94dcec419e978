/*
 * Plain container for a workflow type and its stages; it raises no change notifications. Stages is
 * created on first read, so GetStage never sees a null collection. GetStage returns the first
 * stage of the given type, or null.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using System.Linq;

    public class Workflow
    {
        #region Fields
        private WorkflowEnum _workflowType;

        private StageCollection _stages;
        #endregion

        #region Constructors
        public Workflow() { }

        public object Tag { get; set; }

        public Workflow(WorkflowEnum workflowType)
        {
            _workflowType = workflowType;
        }
        #endregion

        #region Properties
        public WorkflowEnum WorkflowType
        {
            get => _workflowType;
            set => _workflowType = value;
        }

        public StageCollection Stages
        {
            get => _stages ?? (_stages = new StageCollection());
            set => _stages = value;
        }

        public Stage GetStage(StageEnum stage)
        {
            return Stages.FirstOrDefault(s => s.StageType == stage);
        }

        #endregion
    }
}
