/*
 * Exported flag handler that reports "True" only when VallaZoReporting.SGClient_HasRegisteredCake
 * returns 2.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using TelvaRel;
using System.ComponentModel.Composition;

 [Export(typeof(IClientHandler))]
public class HasRegisteredCakeHandler : ClientHandler
{        
    public override string GetName()
    {
        return "HasRegisteredCake";
    }

    public override string GetValue()
    {
        // The value starts as "False", so any other result, such as 0 or 1, gives "False".
        string value = "False";
        if (VallaZoReporting.SGClient_HasRegisteredCake() == 2)
        {
            value = "True";
        }
        
        return value;
    }        
}
