/*
 * Holds the header text for a view (title, optional description, help prompt, numeric help id and
 * help URI) as change-notifying properties, filled once in the constructor. In design mode fixed
 * placeholder strings are used. Otherwise each value comes from a string-resource lookup keyed by
 * the given resource id through the extension methods below. Each lookup falls back from that id
 * to "Default" and then to "Unknown" when a key has no text.
 */
using System;
using GalaSoft.MvvmLight;
using Resx = UK.Payroll.Common.Theme.ResourceHelper;

namespace Common.UI.ViewModel
{
    public class HeaderInfo : ObservableObject
    {
        private string _title;
        private string _description;
        private string _helpPrompt;
        private string _helpUri;
        private int _helpId;

        /// <summary>
        /// Stays empty in design mode, because only the runtime branch assigns the id.
        /// </summary>
        private readonly string _id = String.Empty;

        public HeaderInfo(string stringResourceId, bool showDescription = true)
        {
            if (ViewModelBase.IsInDesignModeStatic)
            {
                Title = "Design Time Title";
                if (showDescription)
                {
                    Description = "Design time summary text";
                }
                HelpPrompt = "Design time help prompt";
            }
            else
            {
                this._id = stringResourceId;
                // A null or empty id skips every lookup, so the strings stay null and HelpId stays
                // 0.
                if (!String.IsNullOrEmpty(stringResourceId))
                {
                    Title = this.GetTitle();
                    if (showDescription)
                    {
                        Description = this.GetDescription();
                    }
                    HelpPrompt = this.GetHelpPrompt();
                    var id = 0;
                    // The return value is ignored, so a missing or non-numeric help id becomes 0.
                    // For example, "abc" sets id to 0.
                    Int32.TryParse(this.GetHelpId(), out id);
                    HelpId = id;

                    HelpUri = this.GetHelpUri();
                }
            }
        }

        public string StringResourceId
        {
            get
            {
                return this._id;
            }
        }

        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                Set(() => Title, ref this._title, value);
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                Set(() => Description, ref this._description, value);
            }
        }

        public string HelpPrompt
        {
            get
            {
                return this._helpPrompt;
            }
            set
            {
                Set(() => HelpPrompt, ref this._helpPrompt, value);
            }
        }

        public string HelpUri
        {
            get
            {
                return this._helpUri;
            }
            set
            {
                Set(() => HelpUri, ref this._helpUri, value);
            }
        }

        public int HelpId
        {
            get
            {
                return this._helpId;
            }
            set
            {
                Set(() => HelpId, ref this._helpId, value);
            }
        }
    }

    public static class HeaderInfoExtension
    {
        public static string GetTitle(this HeaderInfo header)
        {
            return GetHeaderInfoResource(header.StringResourceId, "Title");
        }
        public static string GetDescription(this HeaderInfo header)
        {
            return GetHeaderInfoResource(header.StringResourceId, "Description");
        }

        public static string GetHelpPrompt(this HeaderInfo header)
        {
            return GetHeaderInfoResource(header.StringResourceId, "HelpPrompt");
        }

        /// <summary>
        /// Each lookup below walks the id, "Default", "Unknown" list on its own. As a result, a
        /// RedirectId stored under "Default" wins over a Uri stored under the specific id.
        /// </summary>
        public static string GetHelpUri(this HeaderInfo header)
        {
            string result = GetHeaderInfoResource(header.StringResourceId, "RedirectId", "Help");
            if (string.IsNullOrEmpty(result))
            {
                result = GetHeaderInfoResource(header.StringResourceId, "Uri", "Help");
            }
            return result;
        }

        public static string GetHelpId(this HeaderInfo header)
        {
            return GetHeaderInfoResource(header.StringResourceId, "HelpId");
        }

        /// <summary>
        /// For id "Payslip" and suffix "Title", this tries "HeaderInfo.Payslip.Title", then
        /// "HeaderInfo.Default.Title", then "HeaderInfo.Unknown.Title". It returns the first
        /// non-empty text. If all three are empty, it returns whatever the last lookup gave, which
        /// may be empty or null.
        /// </summary>
        private static string GetHeaderInfoResource(string id, string suffix, string prefix= "HeaderInfo")
        {
            var idList = new[] { id, "Default", "Unknown" };
            var result = String.Empty;
            foreach (var candidate in idList)
            {
                result = Resx.GetString(string.Format("{0}.{1}.{2}", prefix, candidate, suffix));
                if (!String.IsNullOrEmpty(result))
                {
                    break;
                }
            }
            return result;
        }
    }
}
