/*
 * Holds a finished page's HTML together with an ordered list of script calls; callers append
 * FunctionCall entries to the linked list, and their list order is the order kept for the calls.
 */
using System.Collections.Generic;

namespace CalbeTro.Platform.Support.Model
{
    /// <summary>
    /// A support page: its HTML, and the script functions to call once it has loaded.
    /// </summary>
    public class HtmlPage
    {
        public class FunctionCall
        {
            /// <summary>
            /// Because parameters is a params array, a call with no arguments gets an empty array
            /// rather than null.
            /// </summary>
            public FunctionCall(string functionName, params object[] parameters)
            {
                FunctionName = functionName;
                Parameters = parameters;
            }

            public string FunctionName { get; private set; }
            public object[] Parameters { get; private set; }
        }

        private readonly LinkedList<FunctionCall> _functionCalls = new LinkedList<FunctionCall>();

        public HtmlPage(string html)
        {
            Html = html;
        }

        public string Html { get; private set; }

        public LinkedList<FunctionCall> FunctionCalls
        {
            get { return _functionCalls; }
        }
    }
}
