using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Web.Script.Serialization;
using Microsoft.Office.Interop.Outlook;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class OutlookReminderItem
    {
        /// <summary>
        /// Date of an outlook ReminderTime
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Subject of a reminder
        /// </summary>
        public string Subject { get; set; }
    }

    /// <summary>
    /// Each element becomes its own Outlook task, and elements are handled in array order.
    /// </summary>
    public class OutlookReminder
    {
        /// <summary>
        /// A list of Descriptions and Due Dates
        /// </summary>
        public OutlookReminderItem[] Elements { get; set; }
    }

     /// <summary>
     /// Set a collection of outlook reminders
     /// </summary>
     [Export(typeof(IClientHandler))]
     public class CreateOutlookReminderHandler : IClientHandler
     {
         /// <summary>
         /// See <see cref="IClientHandler.GetName"/>
         /// </summary>
         /// <returns>The name of the external object on the web page.</returns>
         public string GetName()
         {
             return "PlanRemindersHandler";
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
         /// See <see cref="IClientHandler.Handle"/>
         /// </summary>
         /// <param name="value">A string of JSON that the handler will use to create a new outlook reminder</param>
         /// <returns>
         /// True   - if the handler was able to create the new reminders
         /// False   - if there was an error passing the object sent or it was not
         /// able to create the reminders
         /// </returns>
         public object Handle(string value)
         {
             try
             {
                 // A null Elements array throws, and the catch below turns that into false. An
                 // empty array creates nothing and returns true.
                 var result = new JavaScriptSerializer().Deserialize<OutlookReminder>(value);
                 foreach (var element in result.Elements)
                 {
                     // A new Application is created and released for every element, so no COM
                     // object outlives one iteration.
                     var outlookApp = new Application();
                     var task = (_TaskItem)outlookApp.CreateItem(OlItemType.olTaskItem);
                     try
                     {
                         DateTime date;
                         // Parsing uses the current culture. The first unparsable date returns
                         // false, but tasks saved for earlier elements stay saved.
                         if (DateTime.TryParse(element.Date, out date))
                         {
                             task.StartDate = date;
                             task.ReminderTime = date;
                             task.ReminderSet = true;
                             task.Subject = element.Subject;
                             task.Save();
                         }
                         else
                         {
                             return false;
                         }
                     }
                     finally
                     {
                         // This runs on the early return too, so both COM objects are always
                         // released, task first.
                         Marshal.ReleaseComObject(task);
                         Marshal.ReleaseComObject(outlookApp);
                     }
                 }
             }
             catch
             {
                 return false;
             }
             return true;
         }
     }
}
