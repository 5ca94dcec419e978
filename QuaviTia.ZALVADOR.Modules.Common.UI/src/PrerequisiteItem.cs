using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Druid.MVVM.WPF.Common;
using GalaSoft.MvvmLight.Command;

namespace Common.UI
{
    /// <summary>
    /// Class to display prerequisites on.
    /// </summary>
    public class PrerequisiteItem
    {
        /// <summary>
        /// Commands are built lazily from these actions on first read. A null action leaves its
        /// command null.
        /// </summary>
        private readonly System.Action _commandAction;
        private RelayCommand _command;
        private readonly System.Action<bool> _notRequiredAction;
        private RelayCommand<bool> _notRequiredCommand;
        private readonly System.Action _hyperlinkAction;
        private RelayCommand _hyperlinkCommand;
        private string _automationId;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PrerequisiteItem()
        {
            // All properties keep their defaults here. Visibility defaults to Visible, so
            // ShowHyperlink and ShowNotRequired start visible, unlike the other constructors.
            ;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="number"></param>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <param name="hyperLink"></param>
        /// <param name="helpTextContent"></param>
        /// <param name="commandAction"></param>
        /// <param name="buttonText"></param>
        public PrerequisiteItem(int number, string line1, string line2, string hyperLink, string helpTextContent, System.Action commandAction = null, string buttonText = null)
        {
            Number = number;
            Line1 = line1;
            Line2 = line2;
            // Only null falls back to "Do it now". An empty string is kept as given.
            ButtonText = buttonText ?? "Do it now";
            HyperLink = hyperLink;
            HelpTextContent = helpTextContent;
            _commandAction = commandAction;
            ActionComplete = false;
            EnableDoItNow = true;
            ShowNotRequired = Visibility.Collapsed;
            NotRequired = false;
            ShowHyperlink = Visibility.Collapsed;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="enumValue"></param>
        /// <param name="commandAction"></param>
        /// <param name="notRequiredAction"></param>
        /// <param name="hyperlinkAction"></param>
        /// <param name="buttonText"></param>
        [ExcludeFromCodeCoverage]
        public PrerequisiteItem(System.Enum enumValue, System.Action commandAction = null, System.Action<bool> notRequiredAction = null, System.Action hyperlinkAction = null, string buttonText = null)
            : this(Get<PreRequisiteAttribute>(enumValue), commandAction, notRequiredAction, hyperlinkAction, buttonText)
        {
            // The enum's underlying value replaces the Number of 1 set by the attribute
            // constructor. The enum member must carry a PreRequisiteAttribute, otherwise the
            // chained constructor reads Line1 from a null attribute.
            Number = (ToInt(enumValue));
            if (string.IsNullOrEmpty(Line1))
            {
                // When the resource lookup gave nothing, the enum member name is shown instead.
                Line1 = enumValue.ToString();
            }

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="commandAction"></param>
        /// <param name="notRequiredAction"></param>
        /// <param name="hyperlinkAction"></param>
        /// <param name="buttonText"></param>
        public PrerequisiteItem(PreRequisiteAttribute attribute, System.Action commandAction = null, System.Action<bool> notRequiredAction = null, System.Action hyperlinkAction = null, string buttonText = null)
            : this(1, GetString(attribute.Line1), GetString(attribute.Line2), attribute.Hyperlink,
                   GetString(attribute.HelpTextContent), commandAction, attribute.ButtonText)
        {
            // Line1, Line2 and the help text arrive as resource keys resolved through GetString.
            // Hyperlink is used as written.
            EnableDoItNow = attribute.PreviousActionComplete;
            ActionComplete = attribute.ActionComplete;
            ShowNotRequired = notRequiredAction != null ? Visibility.Visible : Visibility.Collapsed;
            // Supplying a not-required action shows the Ignore option, which starts unticked.
            NotRequired = false;
            _notRequiredAction = notRequiredAction;
            // Only the buttonText argument counts here. Null or empty gives "Do it now", replacing
            // whatever the chained constructor set.
            ButtonText = !string.IsNullOrEmpty(buttonText)
                            ? buttonText
                            : "Do it now";
            // The link shows only once the previous step is complete and a link exists.
            ShowHyperlink = attribute.PreviousActionComplete && !string.IsNullOrEmpty(attribute.Hyperlink)
                                ? Visibility.Visible
                                : Visibility.Collapsed;
            // Without a custom action, the link opens HyperLink in the default browser.
            _hyperlinkAction = hyperlinkAction ?? NavigateWebBrowser;
            _automationId = attribute.AutomationId;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="number"></param>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <param name="hyperLink"></param>
        /// <param name="helpTextContent"></param>
        /// <param name="previousActionComplete"></param>
        /// <param name="actionComplete"></param>
        /// <param name="commandAction"></param>
        /// <param name="showNotRequired"></param>
        /// <param name="notRequired"></param>
        /// <param name="notRequiredAction"></param>
        /// <param name="showHyperlink"></param>
        /// <param name="hyperlinkAction"></param>
        /// <param name="buttonText"></param>
        public PrerequisiteItem(int number,
                                string line1,
                                string line2,
                                string hyperLink,
                                string helpTextContent,
                                bool previousActionComplete,
                                bool actionComplete,
                                System.Action commandAction = null,
                                bool showNotRequired = false,
                                bool notRequired = false,
                                System.Action<bool> notRequiredAction = null,
                                bool showHyperlink = false,
                                System.Action hyperlinkAction = null,
                                string buttonText = null)
            : this(number, line1, line2, hyperLink, helpTextContent, commandAction, buttonText)
        {
            EnableDoItNow = previousActionComplete;
            ActionComplete = actionComplete;
            ShowNotRequired = showNotRequired ? Visibility.Visible : Visibility.Collapsed;
            NotRequired = notRequired;
            _notRequiredAction = notRequiredAction;
            // Same result as &&, since both operands are plain bools.
            ShowHyperlink = previousActionComplete & showHyperlink ? Visibility.Visible : Visibility.Collapsed;
            _hyperlinkAction = hyperlinkAction ?? NavigateWebBrowser;
        }

        [ExcludeFromCodeCoverage]
        private void NavigateWebBrowser()
        {
            // HyperLink must be an absolute URI. Null or a relative string throws here, on the UI
            // thread.
            var uri = new System.Uri(HyperLink);
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri));
        }
        /// <summary>
        /// The sequence number for the of the prerequisite.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// The first line of text in the link.
        /// </summary>
        public string Line1 { get; set; }
        /// <summary>
        /// The second line of text in the link.
        /// </summary>
        public string Line2 { get; set; }

        /// <summary>
        /// The hyperlink destination.
        /// </summary>
        public string HyperLink { get; set; }
        /// <summary>
        /// No constructor sets this, so IsHyperlinkEnabled stays false until it is assigned.
        /// </summary>
        public string HyperLinkText { get; set; }
        
        /// <summary>
        /// The help context text.
        /// </summary>
        public string HelpTextContent { get; set; }
        /// <summary>
        /// The text to display for the doitnow button;
        /// </summary>
        public string ButtonText { get; set; }
        [ExcludeFromCodeCoverage]
        public string AutomationId
        {
            get
            {
                // The default id comes from Number, e.g. Number 3 gives "Doitnow3". It is cached
                // on first read, so later Number changes do not alter it.
                if (_automationId == null)
                {
                    _automationId = string.Format("Doitnow{0}", Number);
                }

                return _automationId;
            }
            set
            {
                _automationId = value;
            }
        }
        public string HelpTitle
        {
            get { return Line1; }
        }

        /// <summary>
        /// The command to use for the do it now button.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public ICommand DoItNowCommand
        {
            get
            {
                // Stays null when no action was supplied, matching ShowDoItNow hiding the button.
                if (_command == null && _commandAction != null)
                {
                    _command = new RelayCommand(_commandAction);
                }
                return _command;
            }
        }

        /// <summary>
        /// The command to use for the hyperlink.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public ICommand NavigateCommand
        {
            get
            {
                if (_hyperlinkCommand == null && _hyperlinkAction != null)
                {
                    _hyperlinkCommand = new RelayCommand(_hyperlinkAction);
                }
                return _hyperlinkCommand;
            }
        }

        /// <summary>
        /// The command to use when the Ignore check box is clicked..
        /// </summary>
        [ExcludeFromCodeCoverage]
        public ICommand NotRequiredCommand
        {
            get
            {
                if (_notRequiredCommand == null && _notRequiredAction != null)
                {
                    _notRequiredCommand = new RelayCommand<bool>(_notRequiredAction);
                }
                return _notRequiredCommand;
            }
        }

        /// <summary>
        /// True if the action has taken place.
        /// </summary>
        public bool ActionComplete { get; set; }
        /// <summary>
        /// True if the prerequisite is ready to be actioned.
        /// </summary>
        public bool EnableDoItNow { get; set; }
        /// <summary>
        /// Determines if the hyperlink is visible.
        /// </summary>
        public Visibility ShowHyperlink { get; set; }
        /// <summary>
        /// Determines if the hyperlink is enabled.
        /// </summary>
        public bool IsHyperlinkEnabled { get { return ((ShowHyperlink == Visibility.Visible) && 
            !string.IsNullOrEmpty(HyperLinkText) &&
            !string.IsNullOrEmpty(HyperLink)); } }
        /// <summary>
        /// Determines if the do it now button is visible.
        /// </summary>
        public Visibility ShowDoItNow { get { return (_commandAction == null) ? Visibility.Hidden : Visibility.Visible; } }
        /// <summary>
        /// Determines if the tick is visible.
        /// </summary>
        public Visibility ShowTick { get { return (!ActionComplete && !NotRequired) ? Visibility.Hidden : Visibility.Visible; } }
        /// <summary>
        /// Determines if the help is visible.
        /// </summary>
        public Visibility ShowHelp { get { return (HelpTextContent == null) ? (Visibility.Hidden) : (Visibility.Visible); } }
        /// <summary>
        /// Determines if the Ignore option is visible.
        /// </summary>
        public Visibility ShowNotRequired { get; set; }
        /// <summary>
        /// True if the Ignore option is selected.
        /// </summary>
        public bool NotRequired { get; set; }

        [ExcludeFromCodeCoverage]
        static T Get<T>(System.Enum value) where T : System.Attribute
        {
            if (value == null)
                return null;

            var type = value.GetType();
            var name = System.Enum.GetName(type, value);

            // Returns null when the member has no attribute. SingleOrDefault throws if it carries
            // more than one. A value with no named member gives a null name, and GetField then
            // throws.
            return (T)type.GetField(name)
                    .GetCustomAttributes(false)
                    .OfType<T>()
                    .SingleOrDefault();
        }
        [ExcludeFromCodeCoverage]
        static string GetString(string key)
        {
            // Gives an empty string when there is no Application, the key is empty, or the
            // resource is missing or fails to load. A non-string resource throws
            // InvalidCastException at the cast.
            object result = null;
            if (Application.Current != null)
            {
                if (!string.IsNullOrEmpty(key))
                {
                    try
                    {
                        result = Application.Current.TryFindResource(key);
                    }
                    catch (System.Exception)
                    {
                        // ignored
                    }
                }
            }

            return (string)result ?? string.Empty;
        }
        [ExcludeFromCodeCoverage]
        static int ToInt(System.Enum value)
        {
            try
            {
                // Uses the enum's underlying value. Values outside the Int32 range overflow and
                // map to 0.
                return System.Convert.ToInt32(value);
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

    }
}
