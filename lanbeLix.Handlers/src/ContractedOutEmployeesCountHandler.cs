/*
 * Exported handler "ContractedOutEmployeesCount". It reads the count from VallaZoReporting and
 * returns it as text, because String.Format with "{0}" produces the value's string form.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class ContractedOutEmployeesCountHandler : ClientHandler
{
    public ContractedOutEmployeesCountHandler() : base()
    {
    }

    public override string GetName()
    {
        return "ContractedOutEmployeesCount";
    }

    public override string GetValue()
    {
        return String.Format("{0}", VallaZoReporting.SGClient_ContractedOutEmployeesCount());
    }
}
