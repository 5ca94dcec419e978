/*
 * Asks the staging date module whether the TPR staging date is locked and returns the native
 * result's own ToString text.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class TPRStagingDateLockedHandler : ClientHandler
{
    public override string GetName()
    {
        return "TPRStagingDateLocked";
    }

    public override unsafe string GetValue()
    {
        var value = PayrollNative.IsTPRStagingDateLocked(PayrollNative.GetStagingDateModule()).ToString();
        GC.KeepAlive(this);
        return value;
    }
}
