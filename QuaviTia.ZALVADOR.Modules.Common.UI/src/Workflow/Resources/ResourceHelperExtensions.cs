/*
 * Resolves display strings, help URIs and view-model types for workflow tasks and stages from
 * CommonResourceHelper. It passes the type name ("Task" or "Stage"), the enum member name and a
 * key such as "Title". The LoadStringResources overloads fill only the fields that are still
 * empty, so values already set on a task or stage take precedence.
 */
using System;
using Common.UI.Workflow.WorkflowModel;

namespace Common.UI.Workflow.Resources
{
    public static class ResourceHelperExtensions
    {
        private const string TitleKey = "Title";

        private const string DescriptionKey = "Description";

        private const string HelpTextKey = "HelpText";

        private const string HelpRedirectKey = "RedirectId";

        private const string HelpUriKey = "Uri";

        private const string ViewModelKey = "ViewModel";

        public static string GetTitle(this Task task)
        {
            // For a task whose TaskType is OrganiseData, this asks for ("Task", "OrganiseData",
            // "Title").
            return CommonResourceHelper.GetStringResource(typeof(Task).Name, Enum.GetName(typeof(TaskEnum), task.TaskType), TitleKey);
        }

        public static string GetDescription(this Task task)
        {
            return CommonResourceHelper.GetStringResource(typeof(Task).Name, Enum.GetName(typeof(TaskEnum), task.TaskType), DescriptionKey);
        }

        /// <summary>
        /// Uses three fallbacks in order: the task's RedirectId, the task's Uri, and finally the
        /// Uri of the "Default" help entry.
        /// </summary>
        public static string GetHelpUri(this Task task)
        {
            var taskName = Enum.GetName(typeof(TaskEnum), task.TaskType);
            var helpUri = CommonResourceHelper.GetStringResource("Help", taskName, HelpRedirectKey);
            if (string.IsNullOrEmpty(helpUri))
            {
                helpUri = CommonResourceHelper.GetStringResource("Help", taskName, HelpUriKey);

                if (string.IsNullOrEmpty(helpUri))
                {
                    helpUri = CommonResourceHelper.GetStringResource("Help", "Default", HelpUriKey);
                }
            }

            return helpUri;
        }

        public static Type GetViewModelType(this Task task)
        {
            return CommonResourceHelper.GetTypeResource(typeof(Task).Name, Enum.GetName(typeof(TaskEnum), task.TaskType), ViewModelKey);
        }

        public static void LoadStringResources(this Task task)
        {
            // Only empty or null fields are loaded, so repeat calls do not overwrite values set
            // elsewhere.
            if (string.IsNullOrEmpty(task.Title))
            {
                task.Title = task.GetTitle();
            }

            if (string.IsNullOrEmpty(task.Description))
            {
                task.Description = task.GetDescription();
            }

            // Unlike the string fields, HelpId is loaded only when null, so an empty string is
            // kept. It receives the help URI resolved by GetHelpUri.
            if (task.HelpId == null)
            {
                var task_helpId = task.GetHelpUri();
                task.HelpId = task_helpId;
            }
        }

        /// <summary>
        /// Stages load HelpText where tasks load a help id.
        /// </summary>
        public static void LoadStringResources(this Stage stage)
        {
            if (string.IsNullOrEmpty(stage.Title))
            {
                stage.Title = stage.GetTitle();
            }

            if (string.IsNullOrEmpty(stage.Description))
            {
                stage.Description = stage.GetDescription();
            }

            if (string.IsNullOrEmpty(stage.HelpText))
            {
                stage.HelpText = stage.GetHelpText();
            }
        }

        public static string GetTitle(this Stage stage)
        {
            return GetTitle(stage.StageType);
        }

        /// <summary>
        /// This static overload works from the enum value alone, so callers can get a stage's title
        /// without a Stage instance. The description and help text overloads below follow the same
        /// pattern.
        /// </summary>
        public static string GetTitle(StageEnum stage)
        {
            return CommonResourceHelper.GetStringResource(typeof(Stage).Name, Enum.GetName(typeof(StageEnum), stage), TitleKey);
        }

        public static string GetDescription(this Stage stage)
        {
            return GetDescription(stage.StageType);
        }

        public static string GetDescription(StageEnum stage)
        {
            return CommonResourceHelper.GetStringResource(typeof(Stage).Name, Enum.GetName(typeof(StageEnum), stage), DescriptionKey);
        }

        public static string GetHelpText(this Stage stage)
        {
            return GetHelpText(stage.StageType);
        }

        public static string GetHelpText(StageEnum stage)
        {
            // The extra true argument is passed only for stage help text.
            return CommonResourceHelper.GetStringResource(typeof(Stage).Name, Enum.GetName(typeof(StageEnum), stage), HelpTextKey, true);
        }
    }
}
