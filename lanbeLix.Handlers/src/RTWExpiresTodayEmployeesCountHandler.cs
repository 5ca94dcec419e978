/*
 * Returns the native GetRTWExpiresTodayEmployeesCount value formatted as text; its key keeps the
 * "Handler" suffix, unlike most keys in these handlers.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class RTWExpiresTodayEmployeesCountHandler : ClientHandler
{
    public override string GetName()
    {
        return "RTWExpiresTodayEmployeesCountHandler";
    }

    public override string GetValue()
    {
        var value = string.Format("{0}", (PayrollNative.GetRTWExpiresTodayEmployeesCount()));
        GC.KeepAlive(this);
        return value;
    }
}
