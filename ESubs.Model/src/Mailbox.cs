/*
 * Keeps the employer's tax-authority notices in step between the gateway and the payroll. LoadMail
 * reports the notices the payroll already holds, CheckIncomingMail lists new ones of each kind,
 * LoadMailBody retrieves their values, and ApplyMail passes those values to the payroll's
 * actioners. Each change of a notice's state is written back through SaveState. The public methods
 * other than ApplyMail report their results through MailChanged and a completion event instead of
 * returning them, while ApplyMail returns one result per notice. A gateway error answer raises
 * ErrorRaised and makes the private Send return null, which its callers treat as nothing found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using ESubs.Model.Interfaces.Mailbox;
using VallaZo.PayEData.Wrapper;

namespace ESubs.Model
{
    /// <summary>
    /// The employer's mailbox at the tax authority (its notices of tax codes, student and
    /// postgraduate loans, reminders): the notices the payroll already holds come from its
    /// category provider, new ones from the gateway (class HMRC-PAYE-DPS: "list" gives the notices
    /// of a kind after the highest id held, "retrieve" the values of one). Each notice's state is
    /// kept through the payroll's state provider; applying a notice fills the payroll's actioner
    /// for its kind with the notice's values and runs it.
    /// </summary>
    public class Mailbox : IMailbox
    {
        /// <summary>
        /// The message class of every mailbox request, for both list and retrieve.
        /// </summary>
        private const string MailboxClass = "HMRC-PAYE-DPS";

        /// <summary>
        /// The action interfaces a notice of each kind is applied through, in the order they are filled.
        /// </summary>
        private static readonly Dictionary<FormCategory1, Type[]> ActionInterfaces = new Dictionary<FormCategory1, Type[]>
        {
            { FormCategory1.eIncomingFormP6, new[] { typeof(IP6Action1), typeof(IP6Action2) } },
            { FormCategory1.eIncomingFormP9, new[] { typeof(IP9Action1) } },
            { FormCategory1.eIncomingFormSL1, new[] { typeof(ISL1Action1), typeof(ISL1Action2) } },
            { FormCategory1.eIncomingFormSL2, new[] { typeof(ISL2Action1) } },
            { FormCategory1.eIncomingFormPGL1, new[] { typeof(IPGL1Action1) } },
            { FormCategory1.eIncomingFormPGL2, new[] { typeof(IPGL2Action1) } }
        };

        private readonly IOutgoingFormData _formData;
        private readonly IIncomingNotificationData _notificationData;
        private readonly GovTalkGateway _gateway;

        /// <summary>
        /// Reads the settings file again each time a mailbox is built this way.
        /// </summary>
        public Mailbox(IOutgoingFormData formData, IIncomingNotificationData notificationData)
            : this(formData, notificationData, ESubsSettings.FromFile())
        {
        }

        public Mailbox(IOutgoingFormData formData, IIncomingNotificationData notificationData, ESubsSettings settings)
        {
            _formData = formData;
            _notificationData = notificationData;
            _gateway = new GovTalkGateway(settings);
        }

        /// <summary>
        /// Carries only the items the call touched, such as those newly listed or retrieved, not
        /// the whole mailbox.
        /// </summary>
        public event EventHandler<MailChangedEventArgs> MailChanged;

        /// <summary>
        /// Can fire several times in one call, both for gateway error answers and for exceptions.
        /// </summary>
        public event EventHandler<MailErrorEventArgs> ErrorRaised;

        /// <summary>
        /// Raised only by LoadMail; CheckIncomingMail and LoadMailBody raise IncomingMailComplete
        /// instead.
        /// </summary>
        public event EventHandler CheckingMailComplete;

        public event EventHandler IncomingMailComplete;

        /// <summary>
        /// Every kind of notice except the eIncomingFormAll value, in the enum's order.
        /// </summary>
        private static IEnumerable<FormCategory1> Categories =>
            Enum.GetValues(typeof(FormCategory1)).Cast<FormCategory1>().Where(c => c != FormCategory1.eIncomingFormAll);

        public void LoadMail()
        {
            var held = new List<MailItem>();
            // Without a category provider the list stays empty, but both events are still raised.
            var provider = _formData.Get<IIncomingFormCategoryStateDataProvider1>();
            if (provider != null)
            {
                foreach (var category in Categories)
                {
                    // A local copy, because the provider takes the category by ref;
                    // InitialiseCurrentData prepares the provider's Iterator for that kind.
                    var current = category;
                    provider.InitialiseCurrentData(ref current);
                    var iterator = provider.Iterator;
                    for (var more = iterator.MoveFirst(); more; more = iterator.MoveNext())
                    {
                        var state = iterator.CurrentItem;
                        // Items that are already MailItems, including subclasses, are passed on as
                        // they are; other states are copied into a new MailItem with their date
                        // and subject.
                        held.Add(state as MailItem ?? new MailItem
                        {
                            Category = state.Category,
                            ID = state.ID,
                            State = state.State,
                            MailItemSummary = new MailItemSummary { Date = state.IssueDate, Subject = state.Subject }
                        });
                    }
                }
            }

            MailChanged?.Invoke(this, new MailChangedEventArgs(held));
            CheckingMailComplete?.Invoke(this, EventArgs.Empty);
        }

        public void CheckIncomingMail()
        {
            var received = new List<MailItem>();
            try
            {
                var provider = _formData.Get<IIncomingFormCategoryStateDataProvider1>();
                foreach (var category in Categories)
                {
                    var current = category;
                    // Only notices with an id above this are listed; without a provider it is 0,
                    // so the gateway is asked for every notice of the kind.
                    var highWatermark = provider?.get_HighWatermark(ref current) ?? 0;
                    var reply = Send("list", new XElement("DPSlist",
                        new XElement("DataType", DataType(category)),
                        new XElement("HighWaterMark", highWatermark)));
                    // A gateway error answer stops the listing of the remaining kinds, but the
                    // items already received are still reported below.
                    if (reply == null)
                    {
                        break;
                    }

                    foreach (var notice in Notices(reply))
                    {
                        // The cast and DateTime.Parse throw when a notice lacks or garbles its Id
                        // or IssueDate attribute; a new notice starts with state None and no
                        // content.
                        var item = new EmployeeMailItem
                        {
                            Category = category,
                            ID = (int)notice.Attribute("Id"),
                            State = FormState1.eIncomingStateNone,
                            MailItemSummary = new MailItemSummary
                            {
                                Date = DateTime.Parse((string)notice.Attribute("IssueDate"), CultureInfo.InvariantCulture),
                                Subject = (string)notice.Attribute("Subject")
                            },
                            NINumber = (string)notice.Attribute("NINO"),
                            PayrollID = (string)notice.Attribute("PayId")
                        };
                        // Saved before it is reported, so the payroll holds the notice even if a
                        // later kind fails.
                        SaveState(item);
                        received.Add(item);
                    }
                }
            }
            catch (WebException e)
            {
                // A network failure stops the loop, but the notices gathered so far are still
                // reported and the completion event still fires.
                ErrorRaised?.Invoke(this, new MailErrorEventArgs(e.Message));
            }

            MailChanged?.Invoke(this, new MailChangedEventArgs(received));
            IncomingMailComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Null items are skipped; an item whose retrieval finds nothing is left out of
        /// MailChanged, and a WebException stops the items after it.
        /// </summary>
        public void LoadMailBody(List<MailItem> mailItems)
        {
            var loaded = new List<MailItem>();
            try
            {
                foreach (var item in mailItems.Where(m => m != null))
                {
                    if (LoadContent(item))
                    {
                        loaded.Add(item);
                    }
                }
            }
            catch (WebException e)
            {
                ErrorRaised?.Invoke(this, new MailErrorEventArgs(e.Message));
            }

            MailChanged?.Invoke(this, new MailChangedEventArgs(loaded));
            IncomingMailComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns one result per non-null item, in order; a failure on one notice is recorded in
        /// its result and does not stop the others.
        /// </summary>
        public List<MailActionResult> ApplyMail(List<MailItem> mailItems)
        {
            var results = new List<MailActionResult>();
            foreach (var item in mailItems.Where(m => m != null))
            {
                var result = new MailActionResult { Mail = item };
                results.Add(result);
                try
                {
                    result.Success = Apply(item, out var errors);
                    result.ErrorDescription = errors;
                }
                catch (Exception e)
                {
                    // Any exception, including a WebException or a value that does not convert,
                    // ends only this notice, as a failure carrying the exception's message.
                    ErrorRaised?.Invoke(this, new MailErrorEventArgs(e.Message));
                    result.Success = false;
                    result.ErrorDescription = e.Message;
                }

                // Only a successful apply moves the notice to Applied and saves it; a failed one
                // keeps its earlier state.
                if (result.Success)
                {
                    item.State = FormState1.eIncomingStateApplied;
                    SaveState(item);
                }
            }

            return results;
        }

        /// <summary>
        /// Fills the actioner of the notice's kind with the notice's values, one action interface
        /// at a time, and runs it.
        /// </summary>
        private bool Apply(MailItem item, out string errors)
        {
            errors = null;
            // Content is retrieved on demand when it was not loaded before, and a notice the
            // gateway no longer returns fails here.
            if (item.Content == null && !LoadContent(item))
            {
                errors = "The notice could not be retrieved from the tax authority.";
                return false;
            }

            // Kinds without an entry in ActionInterfaces, such as reminders, are never applied.
            if (!ActionInterfaces.TryGetValue(item.Category, out var interfaces))
            {
                errors = "Notices of this kind are not applied to employees.";
                return false;
            }

            IIncomingNotificationAction actioner = null;
            foreach (var actionInterface in interfaces)
            {
                var identifier = actionInterface.Name;
                // Asks by interface name whether the payroll acts through that interface;
                // interfaces it does not offer are skipped.
                if (!_notificationData.Actions(ref identifier))
                {
                    continue;
                }

                var action = _notificationData.GetActioner(ref identifier);
                if (action == null || !actionInterface.IsInstanceOfType(action))
                {
                    continue;
                }

                // For kinds with two interfaces, such as P6, each offered one is filled in turn,
                // and the actioner of the last one filled is the one run.
                Fill(action, actionInterface, item.Content);
                actioner = action;
            }

            if (actioner == null)
            {
                errors = "The payroll does not apply notices of this kind.";
                return false;
            }

            // The actioner reports its errors to the receiver while it runs.
            var receiver = new ErrorReceiver();
            var applied = actioner.Action(receiver);
            errors = receiver.Errors.Count > 0 ? string.Join(Environment.NewLine, receiver.Errors) : null;
            // Success needs both a true return and no reported errors; the errors are joined one
            // per line.
            return applied && receiver.Errors.Count == 0;
        }

        /// <summary>
        /// Sets every property of the action interface: from the notice's value of that name, else
        /// as not given (an amount as negative, anything else empty), so that nothing is left over
        /// from a notice the actioner applied before.
        /// </summary>
        private static void Fill(object action, Type actionInterface, IDictionary<string, string> content)
        {
            // Only writable public properties declared on the interface are set.
            foreach (var property in actionInterface.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                object value;
                if (content.TryGetValue(property.Name, out var text) && text != null)
                {
                    // Converted with the invariant culture, so "12.50" becomes 12.5 for a double;
                    // text that does not convert throws, and ApplyMail records that as a failure.
                    value = Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture);
                }
                else if (property.PropertyType == typeof(double))
                {
                    // -1 marks an amount the notice does not give, so that it is not read as zero.
                    value = -1.0;
                }
                else
                {
                    // Other missing values get their type's default: 0 or false for value types,
                    // null for strings and other references.
                    value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
                }

                property.SetValue(action, value);
            }
        }

        /// <summary>
        /// Asks the tax authority for the notice's values; false when it has none by that id.
        /// </summary>
        private bool LoadContent(MailItem item)
        {
            // The notice is asked for by its kind and id.
            var reply = Send("retrieve", new XElement("DPSretrieve",
                new XElement("DataType", DataType(item.Category)),
                new XElement("Id", item.ID)));
            // Only the first Notice in the answer is used; an error answer or one without a Notice
            // gives false.
            var notice = reply == null ? null : Notices(reply).FirstOrDefault();
            if (notice == null)
            {
                return false;
            }

            // Keys come from each Value's Name attribute, so two Values with the same name, or one
            // without a name, make ToDictionary throw.
            item.Content = notice.Elements("Value").ToDictionary(v => (string)v.Attribute("Name"), v => v.Value);
            // The notice's NINO is added only when its values do not already carry a NiNumber.
            if (!item.Content.ContainsKey("NiNumber") && !string.IsNullOrEmpty((string)notice.Attribute("NINO")))
            {
                // The employee the notice is about.
                item.Content["NiNumber"] = (string)notice.Attribute("NINO");
            }

            // The state moves only from None to Retrieved, so a notice already applied stays
            // Applied when it is retrieved again.
            if (item.State == FormState1.eIncomingStateNone)
            {
                item.State = FormState1.eIncomingStateRetrieved;
            }

            SaveState(item);
            return true;
        }

        private void SaveState(MailItem item)
        {
            // Without a state provider nothing is saved, and no error is raised.
            _formData.Get<IIncomingFormStateDataProvider1>()?.SaveState(item);
        }

        /// <summary>
        /// The gateway's response to a mailbox request; null (and the error raised) when it
        /// answers with an error.
        /// </summary>
        private GovTalkReply Send(string function, XElement body)
        {
            // A new sender is built for each request, so it uses the payroll's current sign-in; a
            // null url sends to the configured gateway, with no correlation id.
            var reply = _gateway.Send(null, MailboxClass, function, "request", null, GovTalkSender.From(_formData), body);
            // Any answer that is not an error is returned as it is, and mailbox requests never
            // poll, so an acknowledgement's body simply yields no notices.
            if (reply.IsError)
            {
                ErrorRaised?.Invoke(this, new MailErrorEventArgs(string.Join(Environment.NewLine, reply.Errors.Select(e => e.Text))));
                return null;
            }

            return reply;
        }

        /// <summary>
        /// DPSnotices and Notice are read without a namespace, and a reply without a body yields no
        /// notices.
        /// </summary>
        private static IEnumerable<XElement> Notices(GovTalkReply reply) =>
            reply.Body?.Elements("DPSnotices").Elements("Notice") ?? Enumerable.Empty<XElement>();

        /// <summary>
        /// P6, P9, SL1, ... as the tax authority names the kinds of notice.
        /// </summary>
        private static string DataType(FormCategory1 category) => category.ToString().Substring("eIncomingForm".Length);

        /// <summary>
        /// Collects the errors an actioner reports while it runs, for Apply to join and count.
        /// </summary>
        private class ErrorReceiver : IIncomingNotifActionErrorReceiver
        {
            public List<string> Errors { get; } = new List<string>();

            public void Apply(ref string bstrErrorName, ref IIncomingNotifActionError pIError)
            {
                // Uses the error's description when there is one, else its name.
                Errors.Add(pIError?.Description ?? bstrErrorName);
            }
        }
    }
}
