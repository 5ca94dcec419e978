/*
 * Reports whether the pension module is available as "True" or "False", treating a native result
 * of exactly 1 as true and anything else as false.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class PensionModuleAvailableHandler : ClientHandler
{
    public override string GetName()
    {
        return "PensionModuleAvailable";
    }

    public override string GetValue()
    {
        bool retValue = PayrollNative.IsPensionModuleAvailable() == 1;
        var value = retValue.ToString();
        GC.KeepAlive(this);
        return value;
    }
}
