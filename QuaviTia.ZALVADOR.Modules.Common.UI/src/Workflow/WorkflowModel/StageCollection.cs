/*
 * Observable list of stages; GetStage returns the first stage of the given type, or null if none.
 */
namespace Common.UI.Workflow.WorkflowModel
{
    using System.Collections.ObjectModel;
    using System.Linq;

    public class StageCollection : ObservableCollection<Stage>
    { 
        public Stage GetStage(StageEnum stageId)
        {
            return this.FirstOrDefault(s => s.StageType == stageId);
        }
    }
}
