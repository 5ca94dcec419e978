using System;
using Common.UI.Workflow.Resources;
using Common.Workflow.WorkflowModel;

namespace Common.Workflow.Resources
{
    /// <summary>
    /// Fills a task's or stage's texts from the application resources, under keys built from the
    /// model type name, the enum member name and a suffix (Task.SetUp.Title); the lookup is
    /// CommonResourceHelper's.
    /// </summary>
    public static class ResourceHelperExtensions
    {
        private const string TitleKey = "Title";
        private const string DescriptionKey = "Description";
        private const string HelpTextKey = "HelpText";
        private const string HelpRedirectKey = "RedirectId";
        private const string HelpUriKey = "Uri";

        /// <summary>
        /// Fills only the texts still unset, so values set earlier are kept.
        /// </summary>
        public static void LoadStringResources(this Task task)
        {
            var name = Name(task.TaskType);

            if (string.IsNullOrEmpty(task.Title))
            {
                task.Title = CommonResourceHelper.GetStringResource(typeof(Task).Name, name, TitleKey);
            }

            if (string.IsNullOrEmpty(task.Description))
            {
                task.Description = CommonResourceHelper.GetStringResource(typeof(Task).Name, name, DescriptionKey);
            }

            // The task's RedirectId, then its Uri, then the default Uri.
            if (task.HelpId == null)
            {
                var helpUri = CommonResourceHelper.GetStringResource("Help", name, HelpRedirectKey);
                if (string.IsNullOrEmpty(helpUri))
                {
                    helpUri = CommonResourceHelper.GetStringResource("Help", name, HelpUriKey);
                    if (string.IsNullOrEmpty(helpUri))
                    {
                        helpUri = CommonResourceHelper.GetStringResource("Help", "Default", HelpUriKey);
                    }
                }

                task.HelpId = helpUri;
            }
        }

        public static void LoadStringResources(this Stage stage)
        {
            var name = Name(stage.StageType);

            if (string.IsNullOrEmpty(stage.Title))
            {
                stage.Title = CommonResourceHelper.GetStringResource(typeof(Stage).Name, name, TitleKey);
            }

            if (string.IsNullOrEmpty(stage.Description))
            {
                stage.Description = CommonResourceHelper.GetStringResource(typeof(Stage).Name, name, DescriptionKey);
            }

            if (string.IsNullOrEmpty(stage.HelpText))
            {
                stage.HelpText = CommonResourceHelper.GetStringResource(typeof(Stage).Name, name, HelpTextKey, true);
            }
        }

        private static string Name(Enum value)
        {
            return value == null ? null : Enum.GetName(value.GetType(), value);
        }
    }
}
