/*
 * Exported flag handler that reports "True" only when
 * VallaZoReporting.SGClient_IsApprentishipLevyDeferred returns 1. Any other result, such as 0 or
 * 2, gives "False" through the bool's ToString.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using TelvaRel;
using System.ComponentModel.Composition;

 [Export(typeof(IClientHandler))]
public class IsApprenticeshipLevyDeferredHandler : ClientHandler
{      
    public IsApprenticeshipLevyDeferredHandler()
    {
    }

    public override string GetName()
    {
        return "IsApprenticeshipLevyDeferred";
    }

    public override string GetValue()
    {
        bool value = VallaZoReporting.SGClient_IsApprentishipLevyDeferred() == 1 ? true : false;
        return value.ToString();
    }        
}
