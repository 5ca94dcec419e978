/*
 * Serialisable snapshot of wizard progress. It holds the current workflow and stage, a list of
 * decisions, per-task save and complete flags, and a choice per stage. The Has… and
 * CriticalInfoSaved properties are computed from that state and marked XmlIgnore, so XML
 * serialisation writes only the raw fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.UI.Workflow.WorkflowModel;

namespace Common.UI.Workflow.Persistence
{
    [Serializable]
    public class WizardState
    {
        private List<WorkflowEnum?> _decisions;
        public WizardState()
        {
            this.Choices = new SerialisableDictionary<StageEnum, WorkflowEnum>();
        }

        public WorkflowEnum? Workflow { get; set; }

        public StageEnum? Stage { get; set; }

        public List<WorkflowEnum?> Decisions
        {
            // Lazily created, so the getter never returns null, even after null has been assigned.
            get { return _decisions ?? (_decisions = new List<WorkflowEnum?>()); }
            set { _decisions = value; }
        }

        /// <summary>
        /// Not initialised by the constructor, so it can be null. The members below check for that.
        /// </summary>
        public List<TaskState> Tasks { get; set; }

        public SerialisableDictionary<StageEnum, WorkflowEnum> Choices { get; set; }

        public bool ContactedTprConfirmation { get; set; }

        /// <summary>
        /// Returns null rather than throwing when no choice has been saved for the stage.
        /// </summary>
        public WorkflowEnum? LoadChoice(StageEnum stage)
        {
            if (this.Choices.ContainsKey(stage))
            {
                return this.Choices[stage];
            }

            return null;
        }

        public void SaveChoice(StageEnum stage, WorkflowEnum workflow)
        {
            // The indexer overwrites any existing choice for the stage instead of throwing on a
            // duplicate.
            this.Choices[stage] = workflow;
        }

        public void ClearChoice(StageEnum stage)
        {
            if (this.Choices.ContainsKey(stage))
            {
                this.Choices.Remove(stage);
            }
        }

        public void ClearChoices()
        {
            this.Choices.Clear();
        }

        [XmlIgnore]
        public bool CriticalInfoSaved
        {
            get
            {
                if (this.Tasks == null)
                {
                    return false;
                }
                
                // Only the first OrganiseData task counts. Any later duplicate entry is ignored.
                var criticalInfo = this.Tasks.FirstOrDefault(t => t.Task == TaskEnum.OrganiseData);

                return criticalInfo != null && criticalInfo.HasSaved;
            }
        }

        [XmlIgnore]
        public bool HasWorkflow => this.Workflow.HasValue;

        /// <summary>
        /// A stage without a workflow reads as false, because the workflow is checked first.
        /// </summary>
        [XmlIgnore]
        public bool HasStage => this.HasWorkflow && this.Stage.HasValue;

        [XmlIgnore]
        public bool HasChoices => this.Choices.Count > 0;

        [XmlIgnore]
        public bool HasTasks => this.HasWorkflow && this.Tasks != null && this.Tasks.Any();

        [XmlIgnore]
        public bool HasDecision => this.HasStage && this.Decisions != null && this.Decisions.Any();
    }
}
