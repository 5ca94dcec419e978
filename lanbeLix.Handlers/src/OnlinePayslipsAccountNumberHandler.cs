/*
 * Exported handler registered under the name "OnlinePayslipsSerialNumber". Its GetValue always
 * returns String.Empty and queries nothing.
 */
using lanbeLix;
using System;
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class OnlinePayslipsAccountNumberHandler : ClientHandler
{
    public OnlinePayslipsAccountNumberHandler() : base()
    {
    }

    public override string GetName()
    {
        return "OnlinePayslipsSerialNumber";
    }

    public override string GetValue()
    {
        return String.Empty;
    }
}
