using System.ComponentModel.Composition;
using System.Diagnostics;
using lanbeLix.Interfaces;

namespace lanbeLix
{
     /// <summary>
     /// Reports whether Outlook is running
     /// </summary>
     [Export(typeof(IClientHandler))]
     public class IsOutlookRunningHandler : IClientHandler
     {
         /// <summary>
         /// See <see cref="IClientHandler.GetName"/>
         /// </summary>
         /// <returns>The name of the external object on the web page.</returns>
         public string GetName()
         {
             return "IsOutlookRunning";
         }

         /// <summary>
         /// See <see cref="IClientHandler.GetValue"/>
         /// </summary>
         /// <returns>An empty string.</returns>
         public string GetValue()
         {
             return string.Empty;
         }

         /// <summary>
         /// Handles a request to check whether Outlook is running
         /// </summary>
         /// <param name="value">Not used</param>
         /// <returns>
         /// True   - if Outlook is running already
         /// False   - if Outlook is not running.
         /// </returns>
         public object Handle(string value)
         {
             // The name is given without ".exe". Any matching process on this machine counts, even
             // one that is still starting or shutting down.
             return Process.GetProcessesByName("OUTLOOK").Length != 0;
         }
     }
}
