/*
 * A workflow is a type enum plus an ordered list of stages, created empty on first read, with a
 * lookup of a stage by its type enum. Unlike Stage and Task, it raises no change notifications.
 */
using System;
using System.Linq;

namespace Common.Workflow.WorkflowModel
{
    public class Workflow
    {
        private StageCollection _stages;
        private Enum _workflowType = BaseEnum.Unknown;


        public Workflow()
        {
            
        }

        public object Tag { get; set; }

        public Workflow(Enum workflowType)
        {
            _workflowType = workflowType;
        }

        public Enum WorkflowType
        {
            get { return _workflowType; }
            set { _workflowType = value; }
        }

        public StageCollection Stages
        {
            get { return _stages ?? (_stages = new StageCollection()); }
            set { _stages = value; }
        }

        public Stage GetStage(Enum stage)
        {
            // Returns the first stage whose StageType equals the id, or null, matching the same
            // way as StageCollection.GetStage.
            return Stages.FirstOrDefault(o => o.StageType.Equals(stage));
        }
    }
}
