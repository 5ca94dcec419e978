/*
 * Reports whether employee benefits are licensed as "True" or "False": a native result of exactly
 * 1 gives "True", and any other value gives "False".
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class IsEmployeeBenefitsLicensedHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsEmployeeBenefitsLicensed";
    }

    public override string GetValue()
    {
        bool retValue = PayrollNative.IsEmployeeBenefitsLicensed() == 1;
        var value = retValue.ToString();
        // Keeps this handler reachable until the native call and the string conversion have
        // finished.
        GC.KeepAlive(this);
        return value;
    }
}
