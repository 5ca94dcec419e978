/*
 * Asks the tiered pensions module for its availability and returns that native result's own
 * ToString text, not a comparison with 1.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class IsTieredPensionsAvailableHandler : ClientHandler
{
    public override string GetName()
    {
        return "IsTieredPensionsAvailable";
    }

    public override unsafe string GetValue()
    {
        var value = PayrollNative.IsTieredPensionsAvailable(PayrollNative.GetTieredPensionsModule()).ToString();
        GC.KeepAlive(this);
        return value;
    }
}
