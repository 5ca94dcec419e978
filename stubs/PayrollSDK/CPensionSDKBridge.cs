// Stand-in for CPensionSDKBridge, the native payroll program's pension options bridge (an
// unmanaged C++ class, not rebuilt here) that creates CPensionSDKHost and receives its events.
// The program would show a progress event in its dialog; here the event is handed to whoever
// listens on EventRaised.
using System;
using SDK.API.Interfaces;

public struct CPensionSDKBridge
{
    public static event Action<ISdkEventDTO> EventRaised;

    public void RaiseEvent(ISdkEventDTO args)
    {
        EventRaised?.Invoke(args);
    }
}
