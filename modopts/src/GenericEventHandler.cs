/// <summary>
/// Passes events received from the services on to the native bridge that owns it.
/// </summary>
internal partial class GenericEventHandler : IGenericEventHandler
{
    /// <summary>
    /// Raw pointer to the native bridge. The bridge's lifetime is outside this object's control.
    /// </summary>
    public unsafe CPensionSDKBridge* m_pBridge;

    public GenericEventHandler()
    {
    }

    /// <summary>
    /// Links this handler to its native bridge.
    /// </summary>
    public unsafe void SetParent(CPensionSDKBridge* pBridge)
    {
        m_pBridge = pBridge;
    }
}
