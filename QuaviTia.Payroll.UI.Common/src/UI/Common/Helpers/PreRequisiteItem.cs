/*
 * Backs one row of a prerequisite checklist: message lines, help text, a link, completion flags,
 * visibilities derived from them, and lazily built Prism commands for the "do it now", "not
 * required" and link actions. A row can be built from plain values, from a PreRequisiteAttribute,
 * or from an enum member carrying that attribute. The enum constructor chains to the attribute
 * constructor, which chains to the basic one, and each later layer overwrites fields the earlier
 * one set. The class raises no change notifications.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prism.Commands;

namespace QuaviTia.Payroll.UI.Common.Helpers
{
    public class PreRequisiteItem
    {
        private readonly System.Action _commandAction;
        private DelegateCommand _command;
        private readonly Action<bool> _notRequiredAction;
        private DelegateCommand<bool> _notRequiredCommand;
        private readonly System.Action _hyperlinkAction;
        private DelegateCommand _hyperlinkCommand;
        private string _automationId;


        public PreRequisiteItem()
        {
            
        }

        /// <summary>
        /// The basic constructor enables the button, collapses the not-required option and the
        /// link, and stores no link action, which leaves NavigateCommand null.
        /// </summary>
        public PreRequisiteItem(int number, string line1, string line2, string hyperLink, string helpTextContent, System.Action commandAction = null, string buttonText = null)
        {
            Number = number;
            Line1 = line1;
            Line2 = line2;
            ButtonText = buttonText ?? "Do it now";
            HyperLink = hyperLink;
            HelpTextContent = helpTextContent;
            _commandAction = commandAction;
            ActionComplete = false;
            EnableDoItNow = true; // if this was created the previous action was completed.
            ShowNotRequired = Visibility.Collapsed;
            NotRequired = false;
            ShowHyperlink = Visibility.Collapsed;
        }

        [ExcludeFromCodeCoverage]
        public PreRequisiteItem(System.Enum enumValue, System.Action commandAction = null, System.Action<bool> notRequiredAction = null,
            System.Action hyperlinkAction = null, string buttonText = null) : this(Get<PreRequisiteAttribute>(enumValue), commandAction, notRequiredAction, hyperlinkAction, buttonText)
        {
            // Number comes from the enum's underlying value and replaces the 1 set by the
            // attribute constructor; the member must carry a PreRequisiteAttribute, because the
            // chained constructor reads its properties.
            Number = ToInt(enumValue);
            if (string.IsNullOrEmpty(Line1))
            {
                // Without resource text, the enum member's name serves as the first line.
                Line1 = enumValue.ToString();
            }
        }
        /// <summary>
        /// The attribute's Line1, Line2 and HelpTextContent are resource keys resolved through
        /// GetString, while Hyperlink is used as given.
        /// </summary>
        public PreRequisiteItem(PreRequisiteAttribute attribute, System.Action commandAction = null, System.Action<bool> notRequiredAction = null,
            System.Action hyperlinkAction = null, string buttonText = null) 
            : this(1, GetString(attribute.Line1), GetString(attribute.Line2), attribute.Hyperlink, GetString(attribute.HelpTextContent), commandAction, attribute.ButtonText)
        {
            EnableDoItNow = attribute.PreviousActionComplete;
            ActionComplete = attribute.ActionComplete;
            ShowNotRequired = notRequiredAction != null ? Visibility.Visible : Visibility.Collapsed;
            // Supplying a not-required callback both shows the option and marks the item not
            // required, which turns on ShowTick.
            NotRequired = notRequiredAction != null;
            _notRequiredAction = notRequiredAction;

            // The buttonText argument, or else "Do it now", sets the final text and replaces the
            // attribute's ButtonText that was passed to the basic constructor.
            ButtonText = !string.IsNullOrEmpty(buttonText) ? buttonText : "Do it now";
            // The link appears only when the previous action is complete and a hyperlink is set.
            ShowHyperlink = attribute.PreviousActionComplete &&  !string.IsNullOrEmpty(attribute.Hyperlink) ? Visibility.Visible : Visibility.Collapsed;
            // Without a custom link action, the link opens HyperLink in the default browser.
            _hyperlinkAction = hyperlinkAction ?? NavigateWebBrowser;
            _automationId = attribute.AutomationId;
        }


        public PreRequisiteItem(int number, string line1, string line2, string hyperLink, string helpTextContent,
            bool previousActionComplete, bool actionComplete, System.Action commandAction = null, bool showNotRequired = false,
            bool notRequired = false, System.Action<bool> notRequiredAction = null, bool showHyperlink = false, System.Action hyperlinkAction = null, string buttonText = null) : this(number, line1, line2, hyperLink, helpTextContent, commandAction, buttonText)
        {
            EnableDoItNow = previousActionComplete;
            ActionComplete = actionComplete;
            ShowNotRequired = showNotRequired ? Visibility.Visible : Visibility.Collapsed;
            NotRequired = notRequired;
            _notRequiredAction = notRequiredAction;

            ShowHyperlink = previousActionComplete & showHyperlink ? Visibility.Visible : Visibility.Collapsed;
            _hyperlinkAction = hyperlinkAction ?? NavigateWebBrowser;
        }

        [ExcludeFromCodeCoverage]
        private void NavigateWebBrowser()
        {
            // HyperLink must be an absolute URI, because the Uri constructor throws for null or
            // relative text.
            var uri = new Uri(HyperLink);
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }


        public int Number { get; set; }

        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string HyperLink { get; set; }

        public string HyperLinkText { get; set; }

        public string HelpTextContent { get; set; }

        public string ButtonText { get; set; }

        [ExcludeFromCodeCoverage]
        public string AutomationId
        {
            get
            {
                // The ID is generated on first read from Number (for example, 3 gives "Doitnow3")
                // and then cached, so later changes to Number do not alter it.
                _automationId ??= $"Doitnow{Number}";
                return _automationId;
            }
            set => _automationId = value;
        }

        public string HelpTitle => Line1;

        [ExcludeFromCodeCoverage]
        public ICommand DoItNowCommand
        {
            get
            {
                // The command is created once and cached; without an action the property returns
                // null and the bound button gets no command. The other two commands follow the
                // same pattern.
                if (_command == null && _commandAction != null)
                {
                    _command = new DelegateCommand(_commandAction);
                }

                return _command;
            }
        }

        [ExcludeFromCodeCoverage]
        public ICommand NavigateCommand
        {
            get
            {
                if (_hyperlinkCommand == null && _hyperlinkAction != null)
                {
                    _hyperlinkCommand = new DelegateCommand(_hyperlinkAction);
                }

                return _hyperlinkCommand;
            }
        }

        [ExcludeFromCodeCoverage]
        public ICommand NotRequiredCommand
        {
            get
            {
                if (_notRequiredCommand == null && _notRequiredAction != null)
                {
                    _notRequiredCommand = new DelegateCommand<bool>(_notRequiredAction);
                }

                return _notRequiredCommand;
            }
        }

        public bool ActionComplete { get; set; }

        public bool EnableDoItNow { get; set; }

        public Visibility ShowHyperlink { get; set; }

        /// <summary>
        /// No constructor sets HyperLinkText, so this stays false until a caller assigns it.
        /// </summary>
        public bool IsHyperlinkEnabled
        {
            get
            {
                return ShowHyperlink == Visibility.Visible && 
                       !string.IsNullOrEmpty(HyperLinkText) && 
                       !string.IsNullOrEmpty(HyperLink);
            }
        }

        public Visibility ShowDoItNow
        {
            // The button is Hidden rather than Collapsed, so its space is kept when there is no
            // action.
            get { return _commandAction == null ? Visibility.Hidden : Visibility.Visible; }
        }


        public Visibility ShowTick
        {
            // A tick shows for items that are either done or marked not required.
            get { return (ActionComplete || NotRequired) ? Visibility.Visible : Visibility.Hidden; }
        }

        public Visibility ShowHelp
        {
            get
            {
                // This checks only for null, so an empty string still shows the icon;
                // attribute-built items get an empty string when no resource is found.
                return HelpTextContent != null ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public Visibility ShowNotRequired { get; set; }
        public bool NotRequired { get; set; }


        /// <summary>
        /// Returns the single T attribute on the field named after the enum value. The value must
        /// be a defined member, because Enum.GetName returns null otherwise and GetField then
        /// throws.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private static T Get<T>(System.Enum value)
            where T : System.Attribute
        {
            if (value == null)
                return null;

            var type = value.GetType();
            var name = Enum.GetName(type, value);
            System.Reflection.FieldInfo field =
                type.GetField(name);
            var attr =
                from a in field.GetCustomAttributes(false).OfType<T>()
                select a;
            return attr.SingleOrDefault();
        }

        [ExcludeFromCodeCoverage]
        private static string GetString(string key)
        {
            object resourceString = null;
            // A missing application, an empty key, a lookup error or an absent resource all give
            // an empty string; a resource found under the key must be a string for the cast.
            if (Application.Current != null && !string.IsNullOrEmpty(key))
            {
                try
                {
                    resourceString = Application.Current.TryFindResource(key);
                }
                catch (Exception)
                {
                }
            }

            return (string)resourceString ?? string.Empty;
        }

        [ExcludeFromCodeCoverage]
        private static int ToInt(Enum value)
        {
            // An enum whose value doesn't fit in an int, such as a large long-backed member, gives
            // 0 instead of throwing.
            try
            {
                return System.Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
            
        }

    }
}
