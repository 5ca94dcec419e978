/*
 * Builds the content of status pop-ups from constructor values and localised resources. The
 * constructor stores the heading texts, two resource key parts, status, wrapper and section flags,
 * then maps the runtime type to a view name; it does not build any items itself.
 * GenerateMessageItems fills MessageItems with one header/text pair per flagged section. Each pair
 * gets its texts from GetValueString and splits the message into text and link parts with
 * SplitString. Subclasses therefore set _sections first and call GenerateMessageItems afterwards,
 * and AuthoriseURLCommand is exposed for acting on the link part.
 */
using System;
using System.Collections.ObjectModel;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using Common.UI.Services;
using SPS.UI.Helpers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
    /// <summary>
    /// Base for status pop-ups: holds the heading fields and builds up to three header/message
    /// items from resources keyed by the two key parts.
    /// </summary>
    public abstract class MessageAlertViewModel : ViewModelBase
    {
        /// <summary>
        /// Treated as bit flags: GenerateMessageItems tests each flag with a bitwise AND, and
        /// subclasses may OR in more flags before generating items.
        /// </summary>
        protected VisibleSections _sections;
        /// <summary>
        /// The two key parts are appended in this order after "StatusInfo" and the value name. If
        /// both are empty, the key is just, say, "StatusInfoHeader1".
        /// </summary>
        protected string _resourceMod1;
        protected string _resourceMod2;
        protected object _wrapper;
        protected object _status;
        protected string _mainHeading;
        protected string _subHeading;
        protected string _mainInfo;
        protected string _subInfo;
        /// <summary>
        /// Created once with the field. GenerateMessageItems clears and refills this same instance,
        /// and replaces it only through the MessageItems setter.
        /// </summary>
        private ObservableCollection<Tuple<string, HyperlinkWrapText>> _messageItems = new ObservableCollection<Tuple<string, HyperlinkWrapText>>();

        /// <summary>
        /// Sections defaults to First only. Items are not built here, so MessageItems stays empty
        /// until a subclass calls GenerateMessageItems.
        /// </summary>
        public MessageAlertViewModel(string mainHeading, string subHeading, string mainInfo, string subInfo, string resourceMod1, string resourceMod2, object status, object wrapper, VisibleSections sections = VisibleSections.First)
        {
            _mainHeading = mainHeading;
            _subHeading = subHeading;
            _mainInfo = mainInfo;
            _subInfo = subInfo;

            _resourceMod1 = resourceMod1;
            _resourceMod2 = resourceMod2;

            _status = status;
            _wrapper = wrapper;
            _sections = sections;

            // Every subclass is mapped to the one shared MessageAlertView.
            RegisterViewName();
        }

        private void RegisterViewName()
        {
            // If no lookup service resolves, registration is skipped and construction still
            // completes.
            var viewLookupService = ServiceContainer.Instance.Resolve<Druid.MVVM.WPF.Services.IViewLookupService>();

            if (viewLookupService != null)
            {
                var type = GetType();
                // Unregistering first lets this run again for the same type on each new instance.
                viewLookupService.Unregister(type);

                // An assembly-qualified type name built from the runtime type's assembly. A
                // subclass in another assembly is therefore mapped to a view of this name in its
                // own assembly.
                var viewType = "SPS.UI.Views.MessageAlertView, " + type.Assembly.FullName;
                viewLookupService.Register(type, viewType);
            }
        }

        /// <summary>
        /// Sections go in the order First, Second, Third, and only flagged ones are added.
        /// </summary>
        protected virtual void GenerateMessageItems()
        {
            MessageItems.Clear();
            // Example: First | Second yields two items, Header1/Msg1 then Header2/Msg2, while
            // Third alone yields one item built from Header3/Msg3.
            if ((_sections & VisibleSections.First) != 0)
            {
                MessageItems.Add(new Tuple<string, HyperlinkWrapText>(
                    GetValueString("Header1"),
                    SplitString(GetValueString("Msg1"))));
            }

            if ((_sections & VisibleSections.Second) != 0)
            {
                MessageItems.Add(new Tuple<string, HyperlinkWrapText>(
                    GetValueString("Header2"),
                    SplitString(GetValueString("Msg2"))));
            }

            if ((_sections & VisibleSections.Third) != 0)
            {
                MessageItems.Add(new Tuple<string, HyperlinkWrapText>(
                    GetValueString("Header3"),
                    SplitString(GetValueString("Msg3"))));
            }
        }

        public object Wrapper
        {
            get { return _wrapper; }
            set { Set(() => Wrapper, ref _wrapper, value); }
        }

        public object Status
        {
            get { return _status; }
            set { Set(() => Status, ref _status, value); }
        }

        public string MainHeading
        {
            get { return _mainHeading; }
            set { Set(() => MainHeading, ref _mainHeading, value); }
        }

        public string SubHeading
        {
            get { return _subHeading; }
            set { Set(() => SubHeading, ref _subHeading, value); }
        }

        public string MainInfo
        {
            get { return _mainInfo; }
            set { Set(() => MainInfo, ref _mainInfo, value); }
        }

        public string SubInfo
        {
            get { return _subInfo; }
            set { Set(() => SubInfo, ref _subInfo, value); }
        }

        /// <summary>
        /// Splits "before&lt;a&gt;link&lt;/a&gt;after" into three parts, e.g. "See
        /// &lt;a&gt;here&lt;/a&gt; now" gives "See ", "here", " now". Only the first tag pair
        /// counts.
        /// </summary>
        private HyperlinkWrapText SplitString(string value)
        {
            // IndexOf gives -1 for a missing tag, and 3 and 4 are the tag lengths. For "See
            // <a>here</a> now", start is 4 and end is 11. The link is then Substring(7, 4) and
            // Part2 is Substring(15, 19 - 15).
            int start = value.IndexOf("<a>");
            int end = value.IndexOf("</a>");
            return new HyperlinkWrapText()
            {
                Part1 = start > -1 ? value.Substring(0, start) : value,
                Hyperlink = start > -1 && end > -1 ? value.Substring(start + 3, end - (start + 3)) : string.Empty,
                Part2 = end > -1 ? value.Substring(end + 4, value.Length - (end + 4)) : string.Empty,
            };
        }

        /// <summary>
        /// Looks up "StatusInfo" + value + both key parts, e.g. "StatusInfoHeader1PaymentPaid", and
        /// falls back to "StatusInfo" + value + "Default" when the lookup is empty or throws.
        /// </summary>
        private string GetValueString(string value)
        {
            try
            {
                // For example, with value "Msg2", "Payment" and "Paid" the key is
                // "StatusInfoMsg2PaymentPaid".
                var result = ResourceHelper.GetString(string.Format("StatusInfo{0}{1}{2}", value, _resourceMod1, _resourceMod2));
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }
            catch (System.Exception)
            {

            }

            // This fallback lookup sits outside the try block, so an exception thrown here reaches
            // the caller.
            return ResourceHelper.GetString(string.Format("StatusInfo{0}Default", value));
        }

        public ObservableCollection<Tuple<string, HyperlinkWrapText>> MessageItems
        {
            get { return _messageItems; }
            set { Set(() => MessageItems, ref _messageItems, value); }
        }

        public class HyperlinkWrapText
        {
            public string Part1 { get; set; }

            public string Hyperlink { get; set; }

            public string Part2 { get; set; }
        }

        private RelayCommand<string> _authoriseURLCommand;
        public RelayCommand<string> AuthoriseURLCommand
        {
            get
            {
                // Built on first read; the same command instance is returned on every later read.
                return _authoriseURLCommand ?? (
                    _authoriseURLCommand = new RelayCommand<string>(
                        (uri) =>
                        {
                            // The link text only gates the command; the target is always the same
                            // admin page.
                            if (!string.IsNullOrEmpty(uri))
                            {
                                try
                                {
                                    // Any exception from navigation is caught here and does not
                                    // propagate out of the command.
                                    WebRedirects.NavigateTo(WebRedirectIDEnum.SagePaymentsAdmin);
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }));
            }
        }
    }
}
