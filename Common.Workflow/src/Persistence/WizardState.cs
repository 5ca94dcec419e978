using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Workflow.Persistence
{
    /// <summary>
    /// The wizard's progress: its tasks and the workflow chosen at each decision stage.
    /// </summary>
    public class WizardState
    {
        private readonly Dictionary<Enum, Enum> _choices = new Dictionary<Enum, Enum>();

        public List<TaskState> Tasks { get; set; }

        public bool HasTasks => Tasks != null && Tasks.Any();

        /// <summary>
        /// Null when no choice has been recorded for the stage.
        /// </summary>
        public Enum LoadChoice(Enum stage)
        {
            return stage != null && _choices.TryGetValue(stage, out var workflow) ? workflow : null;
        }

        /// <summary>
        /// Saving again for the same stage keeps only the last workflow.
        /// </summary>
        public void SaveChoice(Enum stage, Enum workflow)
        {
            _choices[stage] = workflow;
        }
    }
}
