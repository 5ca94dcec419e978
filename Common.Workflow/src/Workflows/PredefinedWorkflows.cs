/*
 * A process-wide singleton that reads Workflow definitions from the WorkflowMetaData.xaml resource
 * dictionary, by enum key or by string key. Disposing it empties the dictionary and drops the
 * singleton, so the next Instance read creates a fresh object that loads the file again.
 */
using System;
using Common.Workflow.WorkflowModel;

namespace Common.Workflow.Workflows
{
    public class PredefinedWorkflows : PredefinedResourceBase
    {
        private static PredefinedWorkflows _instance;
        private PredefinedWorkflows() { }

        public static PredefinedWorkflows Instance
        {
            get { return _instance ?? (_instance = new PredefinedWorkflows()); }
        }

        protected override string ResourceFilePath
        {
            get { return "Resources/WorkflowMetaData.xaml"; }
        }

        public WorkflowModel.Workflow this[Enum workflowId]
        {
            // A missing key and an entry that is not a Workflow both give null.
            get { return !Resources.Contains(workflowId) ? null : Resources[workflowId] as WorkflowModel.Workflow; }
        }

        public WorkflowModel.Workflow this[string workflowTitle]
        {
            get { return !Resources.Contains(workflowTitle) ? null : Resources[workflowTitle] as WorkflowModel.Workflow; }
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dropping the singleton here lets Instance build a new object instead of
                    // returning this disposed one.
                    _instance = null;
                }

            }
            base.Dispose(disposing);
        }
    }
}
