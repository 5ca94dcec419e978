/*
 * Fetches the payments module from the native layer, asks it whether payments are available, and
 * returns "True" only when the answer is exactly 1.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class IsPaymentsAvailableHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsPaymentsAvailable";
    }

    public override unsafe string GetValue()
    {
        bool retValue = PayrollNative.IsPaymentsAvailable(PayrollNative.GetPaymentsModule()) == 1;
        var value = retValue.ToString();
        GC.KeepAlive(this);
        return value;
    }
}
