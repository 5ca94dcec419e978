using System;

namespace Common.UI
{
    /// <summary>
    /// Attribute for the prerequisites
    /// </summary>
    public class PreRequisiteAttribute : Attribute
    {

        /// <summary>
        /// Text to display in the link on the left hand side.
        /// </summary>
        /// <example>
        /// Complete this task
        /// </example>
        public string Line1 { get; set; }

        /// <summary>
        /// Text to display on the second line on the left hand side.
        /// </summary>
        /// <example>You'll need this.Variable or this.Line1 for your line1.</example>
        public string Line2 { get; set; }

        /// <summary>
        /// Hyperlink to open.
        /// </summary>
        /// <example>
        /// http://blank
        /// </example>
        public string Hyperlink { get; set; }

        /// <summary>
        /// The help text to display.
        /// </summary>
        public string HelpTextContent { get; set; }

        /// <summary>
        /// The text to display on the doitnow button.
        /// </summary>
        public string ButtonText { get; set; }

        /// <summary>
        /// True to indicate that the previous pre-requisite has been carried out.  Set to False to disable the do it now button.
        /// </summary>
        public bool PreviousActionComplete { get; set; }

        /// <summary>
        /// True to indicate that the pre-requisite is complete.  Hides the do it now button and shows a tick.
        /// </summary>
        public bool ActionComplete { get; set; }
        
        /// <summary>
        /// The id for ui automation.
        /// </summary>
        public string AutomationId { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PreRequisiteAttribute()
        {
            //initialise previous action as complete. 
            //other todos build on this initial state.
            PreviousActionComplete = true;
        }
    }
}
