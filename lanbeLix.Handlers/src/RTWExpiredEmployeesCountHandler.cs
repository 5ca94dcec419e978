/*
 * Returns the native GetRTWExpiredEmployeesCount value as text; its key keeps the "Handler"
 * suffix, unlike most keys in these handlers.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class RTWExpiredEmployeesCountHandler : ClientHandler
{
    public override string GetName()
    {
        return "RTWExpiredEmployeesCountHandler";
    }

    public override string GetValue()
    {
        var value = string.Format("{0}", (PayrollNative.GetRTWExpiredEmployeesCount()));
        GC.KeepAlive(this);
        return value;
    }
}
