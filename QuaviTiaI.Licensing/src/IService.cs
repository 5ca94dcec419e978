/*
 * One licensed service: which ServiceTypes value it is and its ModuleState.
 */
namespace QuaviTiaI.Licensing
{
    public interface IService
    {
        ServiceTypes Identifier { get; set; }
        ModuleState State { get; set; }
    }
}
