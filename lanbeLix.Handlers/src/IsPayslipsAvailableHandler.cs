/*
 * Fetches the payslips module from the native layer, asks whether payslips are available, and
 * returns "True" only when the answer is exactly 1.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class IsPayslipsAvailableHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsPayslipsAvailable";
    }

    public override unsafe string GetValue()
    {
        bool retValue = PayrollNative.IsPayslipsAvailable(PayrollNative.GetPayslipsModule()) == 1;
        var value = retValue.ToString();
        GC.KeepAlive(this);
        return value;
    }
}
