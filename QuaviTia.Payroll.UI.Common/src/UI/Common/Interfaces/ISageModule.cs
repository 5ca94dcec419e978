using Prism.Modularity;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// Signature for a board module. 
    /// </summary>
    public interface ISageModule : IModule
    {
        /// <summary>
        /// Modules that this module depends on; the property is settable, so the list can be
        /// assigned after the module is constructed.
        /// </summary>
        ISageModule[] DependentModules { get; set; }
    }
}
