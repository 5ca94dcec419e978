/*
 * Mutable IService implementation; GetServices creates one per licensed service, giving each the
 * shared module state.
 */
namespace QuaviTiaI.Licensing
{
    public class Service : IService
    {
        public Service(ServiceTypes identifier, ModuleState state)
        {
            Identifier = identifier;
            State = state;
        }

        public ServiceTypes Identifier { get; set; }
        public ModuleState State { get; set; }
    }
}
