/*
 * Exported handler "EmployeeCount" that returns VallaZoReporting's employee count as a string,
 * formatted through String.Format with "{0}".
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System;
using System.ComponentModel.Composition;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class EmployeeCountHandler : ClientHandler
{
    public EmployeeCountHandler() : base()
    {
    }

    public override string GetName()
    {
        return "EmployeeCount";
    }

    public override string GetValue()
    {
        return String.Format("{0}", VallaZoReporting.SGClient_EmployeeCount());
    }
}
