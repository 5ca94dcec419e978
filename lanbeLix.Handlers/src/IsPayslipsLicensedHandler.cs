/*
 * Answers "IsPayslipsLicensed" with the same native availability check on the payslips module that
 * IsPayslipsAvailableHandler uses, returning "True" only for 1.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class IsPayslipsLicensedHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsPayslipsLicensed";
    }

    public override unsafe string GetValue()
    {
        bool retValue = PayrollNative.IsPayslipsAvailable(PayrollNative.GetPayslipsModule()) == 1;
        var value = retValue.ToString();
        GC.KeepAlive(this);
        return value;
    }
}
