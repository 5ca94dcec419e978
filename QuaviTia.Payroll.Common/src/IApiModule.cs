using DryIoc;

namespace QuaviTia.Payroll.Common
{
    public interface IApiModule
    {
        /// <summary>
        /// Adds registrations into the given container.
        /// </summary>
        void RegisterContainer(IContainer container);
    }
}
