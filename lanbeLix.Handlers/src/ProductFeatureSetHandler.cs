/*
 * Gets the product info from the native layer, reads its feature set, and returns that value's
 * default text form through the "{0}" format.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

[Export(typeof(IClientHandler))]
public class ProductFeatureSetHandler : ClientHandler
{
    public override string GetName()
    {
        return "ProductFeatureSet";
    }

    public override unsafe string GetValue()
    {
        var value = string.Format("{0}", (PayrollNative.GetProductFeatureSet(PayrollNative.GetProductInfo())));
        GC.KeepAlive(this);
        return value;
    }
}
