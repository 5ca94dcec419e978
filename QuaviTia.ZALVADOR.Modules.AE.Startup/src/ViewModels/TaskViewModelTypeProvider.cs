/*
 * Maps a workflow task to its view model type by name; for example, SetupPayElements becomes
 * SetupPayElementsViewModel in this namespace.
 */
using Common.UI.Workflow.WorkflowModel;
using System;

namespace AE.HillValley.ViewModels
{
	public class TaskViewModelTypeProvider : ITaskViewModelTypeProvider
	{
	    public Type GetTaskViewModelType(TaskEnum task)
	    {
	        return Type.GetType(string.Format("{0}.{1}{2}", GetType().Namespace, System.Enum.GetName(typeof(TaskEnum), task), "ViewModel"));
	    }
	}
}
