using System;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public class PreRequisiteAttribute : System.Attribute
    {
        /// <summary>
        /// Items are enabled by default; set PreviousActionComplete to false to disable the button
        /// until an earlier step is done.
        /// </summary>
        public PreRequisiteAttribute()
        {
            PreviousActionComplete = true;
        }

        /// <summary>
        /// Message displayed, will be first and if Second is populated will be on the first line.
        /// </summary>
        public string Line1 { get; set; }
        /// <summary>
        /// If this is populated this will be the second line of the message.
        /// </summary>
        public string Line2 { get; set; }
        /// <summary>
        /// If this is populated then a hyperlink will be displayed to this URL.
        /// </summary>
        public string Hyperlink { get; set; }
        /// <summary>
        /// If this is populated it will display a help icon that when hovering over will display this message.
        /// </summary>
        public string HelpTextContent { get; set; }
        /// <summary>
        /// If this is populated it will override the default text "Do it now"
        /// </summary>
        public string ButtonText { get; set; }
        /// <summary>
        /// If true then the hyperlink button for this item will be displayed.  It is used to indicate that the previous action has been done to allow the current one.
        /// </summary>
        public bool PreviousActionComplete { get; set; }

        /// <summary>
        /// If true then this action has already been completed
        /// </summary>
        public bool ActionComplete { get; set; }
        /// <summary>
        /// Used for automated testing
        /// </summary>
        public string AutomationId { get; set; }
    }
}
