/// <summary>
/// The half of the handler that hands each event to its bridge.
/// </summary>
internal partial class GenericEventHandler
{
    public unsafe void RaiseEvent(SDK.API.Interfaces.ISdkEventDTO args)
    {
        if (m_pBridge != null)
        {
            m_pBridge->RaiseEvent(args);
        }
    }
}
