/*
 * Finds the view model type for a workflow stage. A type name registered for the stage type wins;
 * otherwise a name is built from this class's namespace, the stage enum name and this assembly.
 * The name is loaded with Type.GetType, and stages with tasks fall back to StageTaskListViewModel
 * when no type is found. Registrations live in one static dictionary shared by every instance.
 */
using System.Collections.Generic;
using System.Linq;
using Common.UI.Workflow.WorkflowModel;
using GalaSoft.MvvmLight;
using AE.HillValley.ViewModels.Stages;

namespace AE.HillValley.ViewModels
{
    public class StageViewModelTypeResolver
    {
        public static System.Type Resolve(Stage stage)
        {
            System.Type viewModelType = null;

            if (stage != null)
            {
                var typeName = GetRegisteredTypeName(stage.StageType);
                if (string.IsNullOrEmpty(typeName))
                {
                    typeName = GetDefaultTypeName(stage.StageType);
                }

                // This overload returns null rather than throwing when the type cannot be found.
                viewModelType = System.Type.GetType(typeName);

                // if there is no specified ViewModel, and there's tasks, assume a task list
                if (viewModelType == null && stage.Tasks != null && stage.Tasks.Any())
                {
                    viewModelType = typeof(StageTaskListViewModel);
                }
            }
            return viewModelType;
        }

        private static string GetDefaultTypeName(StageEnum stage)
        {
            var ns = typeof(StageViewModelTypeResolver);
            // For a stage member X this gives "AE.HillValley.ViewModels.Stages.XViewModel,",
            // followed by this assembly's full name.
            return $"{ns.Namespace}.Stages.{System.Enum.GetName(typeof(StageEnum), stage)}ViewModel,{ns.Assembly.FullName}";
        }

        #region Microkernal
        private static readonly Dictionary<StageEnum, string> Registered = new Dictionary<StageEnum, string>();
        
        private static string GetRegisteredTypeName(StageEnum stage)
        {
            return Registered.ContainsKey(stage) ? Registered[stage] : null;
        }

        public void Register(StageEnum stage, string viewModelType)
        {
            // Dictionary.Add throws when the stage is already registered, so each stage can be
            // registered only once for the whole process.
            Registered.Add(stage, viewModelType);
        }
        #endregion
    }
}
