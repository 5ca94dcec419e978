using SDK.CrossCutting;
using System.Reflection;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// This assembly holds all the mapping by code mappings for the domain. It should be included
    /// in whatever nHibernate settings being used for the mappings. i.e. MappingCodeContainer.Add(typeof(NHibernateMappingContainerAssembly).Assembly)
    /// </summary>
    public class NHibernateMappingContainerAssembly : IMappingContainerAssembly
    {
        public Assembly Assembly
        {
            get
            {
                // GetExecutingAssembly returns the assembly holding this class, so mappings are
                // found only if they live alongside it.
                return Assembly.GetExecutingAssembly();
            }
        }
    }
}
