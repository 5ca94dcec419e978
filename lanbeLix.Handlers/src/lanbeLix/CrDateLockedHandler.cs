/*
 * Exported handler that answers the key CyclicalDateLocked with whether the cyclical-date rules
 * report the date as locked, as True or False.
 */
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.CrRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CrDateLockedHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CyclicalDateLocked";
        }

        public override string GetValue()
        {
            bool result = CycDates.IsCRDateLocked();
            return result.ToString();
        }
    }
}
