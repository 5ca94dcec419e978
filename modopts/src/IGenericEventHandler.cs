/*
 * Sets the assembly version and declares the callback that receives service events.
 */
using System.Reflection;

[assembly: AssemblyVersionAttribute("1.0.*")]

public interface IGenericEventHandler
{
    void RaiseEvent(SDK.API.Interfaces.ISdkEventDTO args);
}
