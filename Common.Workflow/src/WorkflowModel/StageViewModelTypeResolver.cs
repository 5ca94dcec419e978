/*
 * Maps a stage to the type of view model that presents it. An explicitly registered
 * assembly-qualified type name wins; otherwise a name is built by convention from the stage's enum
 * value. The registry is a static dictionary shared by every resolver instance, so a registration
 * made through any instance affects every later Resolve.
 */
using System;
using System.Collections.Generic;

namespace Common.Workflow.WorkflowModel
{
    public class StageViewModelTypeResolver
    {
        private static readonly Dictionary<Enum, string> Registered = new Dictionary<Enum, string>();

        public static Type Resolve(Stage stage, string assemblyFullName, string namespaceName)
        {
            Type type = null;
            if (stage != null)
            {
                string typeName = GetRegisteredTypeName(stage.StageType);
                if (string.IsNullOrEmpty(typeName))
                {
                    typeName = GetDefaultTypeName(stage.StageType, assemblyFullName, namespaceName);
                }
                // Type.GetType returns null when the named type is not found, so Resolve yields
                // null for an unknown name as well as for a null stage.
                type = Type.GetType(typeName);
            }
            return type;
        }

        private static string GetDefaultTypeName(Enum stage, string fullAssemblyFullName, string namespaceName)
        {
            if (string.IsNullOrEmpty(fullAssemblyFullName))
            {
                fullAssemblyFullName = typeof(StageViewModelTypeResolver).Assembly.FullName;
            }
            if (string.IsNullOrEmpty(namespaceName))
            {
                Type thisType = typeof(StageViewModelTypeResolver);
                namespaceName = $"{thisType.Namespace}.Stages";
            }
            // Example: for a stage value named Summary with both arguments empty, this gives
            // "Common.Workflow.WorkflowModel.Stages.SummaryViewModel," followed by this assembly's
            // full name.
            return $"{namespaceName}.{stage}ViewModel,{fullAssemblyFullName}";
        }

        private static string GetRegisteredTypeName(Enum stage)
        {
            if (Registered.ContainsKey(stage))
            {
                return Registered[stage];
            }
            return null;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a stage already registered, so each stage
        /// can be registered only once per process.
        /// </summary>
        public void Register(Enum stage, string viewModelType)
        {
            Registered.Add(stage, viewModelType);
        }
    }
}
