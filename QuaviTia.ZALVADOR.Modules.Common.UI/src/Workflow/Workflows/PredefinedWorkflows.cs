/*
 * Serves workflow definitions from the base class's Resources through one lazily created shared
 * instance, looked up by enum or by title key. Disposing clears that instance, so the next
 * Instance read builds a new one.
 */
using System;

namespace Common.UI.Workflow.Workflows
{
    using Common.UI.Workflow.WorkflowModel;

    public class PredefinedWorkflows : PredefinedResourceBase
    {
        private static PredefinedWorkflows _instance;
        
        private PredefinedWorkflows()
        {
        }

        public static PredefinedWorkflows Instance
        {
            get
            {
                // The first read creates the object, and later reads return it until Dispose
                // resets the field.
                return _instance ?? (_instance = new PredefinedWorkflows());
            }
        }
        
        /// <summary>
        /// Gives the base class the resource file path behind Resources.
        /// </summary>
        protected override string ResourceFilePath => "Resources/WorkflowMetaData.xaml";
        
        /// <summary>
        /// Get Workflow resource via a WorkflowEnum key
        /// </summary>
        /// <returns>A Workflow resource</returns>
        public Workflow this[WorkflowEnum workflowId]
        {
            get
            {
                // A missing key returns null, and so does an entry that is not a Workflow, because
                // of the as cast.
                if (!Resources.Contains(workflowId))
                {
                    return null;
                }
                return Resources[workflowId] as Workflow;
            }      
        }
        
        /// <summary>
        /// Get a Workflow resource via the Resource Key e.g [Workflow-Title]
        /// </summary>
        public Workflow this[string workflowTitle]
        {
            get
            {
                if (!Resources.Contains(workflowTitle))
                {
                    return null;
                }
                return Resources[workflowTitle] as Workflow;
            }                 
        }
        
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The shared instance is cleared only on the explicit disposing path and only
                // once, since _disposed blocks repeats.
                if (disposing) 
                {
                    _instance = null;
                }
            }
            
            base.Dispose(disposing);
        }
    }
}
