// Stand-in for the tax authority's gateway (the GovTalk transaction engine), which cannot be had
// here. It takes GovTalk messages posted to its address on this machine, as the e-submissions
// component sends them: a document submitted by a registered gateway user is kept and
// acknowledged with a correlation id and a poll address; a poll for it is answered with the
// success response and its receipt message. A message from an unknown user or with a wrong
// password, without the employer's PAYE reference keys or without a document, is answered with
// the gateway's errors.
// The employer's mailbox (class HMRC-PAYE-DPS) hands out the notices its host adds with
// AddNotice: "list" those of a kind after a high-water mark, "retrieve" the values of one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace HmrcGateway
{
    public class HmrcGateway : IDisposable
    {
        private static readonly XNamespace Envelope = "http://www.govtalk.gov.uk/CM/envelope";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _uri;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Submission> _submissions = new List<Submission>();
        private readonly List<Notice> _notices = new List<Notice>();
        private Thread _thread;

        /// <summary>
        /// A document the gateway took.
        /// </summary>
        public class Submission
        {
            public string CorrelationId { get; set; }
            public string MessageClass { get; set; }
            public string SenderId { get; set; }
            public string TaxOfficeNumber { get; set; }
            public string TaxOfficeReference { get; set; }
            public DateTime Received { get; set; }
            public XElement Document { get; set; }
        }

        private class Notice
        {
            public int Id;
            public string TaxOfficeNumber;
            public string TaxOfficeReference;
            public string DataType;
            public DateTime IssueDate;
            public string NiNumber;
            public string PayId;
            public string Subject;
            public IDictionary<string, string> Values;
        }

        /// <param name="uri">The transaction engine's address, e.g. http://127.0.0.1:18091/submission.</param>
        public HmrcGateway(string uri)
        {
            _uri = uri;
            _listener.Prefixes.Add(new Uri(uri).GetLeftPart(UriPartial.Authority) + "/");
        }

        public void AddUser(string senderId, string password)
        {
            lock (_lock)
            {
                _users[senderId] = password;
            }
        }

        /// <summary>
        /// A notice for the employer whose PAYE reference is given, e.g. data type P6 with the
        /// values TaxCode, EffectiveDate (yyyy-MM-dd), Wk1Mth1, PreviousPay, PreviousTax; gives
        /// its id.
        /// </summary>
        public int AddNotice(string taxOfficeNumber, string taxOfficeReference, string dataType, DateTime issueDate,
            string niNumber, string payId, string subject, IDictionary<string, string> values)
        {
            lock (_lock)
            {
                var notice = new Notice
                {
                    Id = _notices.Count + 1,
                    TaxOfficeNumber = taxOfficeNumber,
                    TaxOfficeReference = taxOfficeReference,
                    DataType = dataType,
                    IssueDate = issueDate,
                    NiNumber = niNumber,
                    PayId = payId,
                    Subject = subject,
                    Values = new Dictionary<string, string>(values)
                };
                _notices.Add(notice);
                return notice.Id;
            }
        }

        public IList<Submission> GetSubmissions()
        {
            lock (_lock)
            {
                return _submissions.ToList();
            }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "Tax authority gateway stand-in" };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }

            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    XElement answer;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        answer = Answer(XDocument.Parse(reader.ReadToEnd()).Root);
                    }

                    var content = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), answer).ToString());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    var content = Encoding.UTF8.GetBytes(e.Message);
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>
        /// Nothing here checks the class against known message classes or the document against a
        /// schema or its IRmark. Any body element from a registered user with both PAYE keys is
        /// taken. The real gateway rejects an unknown class, and a document that fails its
        /// validation.
        /// </summary>
        private XElement Answer(XElement message)
        {
            var details = message.Element(Envelope + "Header").Element(Envelope + "MessageDetails");
            var messageClass = (string)details.Element(Envelope + "Class");
            var function = (string)details.Element(Envelope + "Function");
            var qualifier = (string)details.Element(Envelope + "Qualifier");
            var correlationId = (string)details.Element(Envelope + "CorrelationID");
            var authentication = message.Element(Envelope + "Header").Element(Envelope + "SenderDetails")?.Element(Envelope + "IDAuthentication");
            var senderId = (string)authentication?.Element(Envelope + "SenderID");
            var password = (string)authentication?.Element(Envelope + "Authentication")?.Element(Envelope + "Value");
            var keys = message.Element(Envelope + "GovTalkDetails")?.Element(Envelope + "Keys")?.Elements(Envelope + "Key").ToList() ?? new List<XElement>();
            var officeNumber = (string)keys.FirstOrDefault(k => (string)k.Attribute("Type") == "TaxOfficeNumber");
            var officeReference = (string)keys.FirstOrDefault(k => (string)k.Attribute("Type") == "TaxOfficeReference");
            var document = message.Element(Envelope + "Body")?.Elements().FirstOrDefault();

            lock (_lock)
            {
                // A poll is answered from the in-memory list with no credentials. A known
                // correlation id always gets the success response at once, unlike the real
                // gateway, which may answer with another acknowledgement while it is still
                // processing, or with business errors.
                if (qualifier == "poll")
                {
                    var submission = _submissions.FirstOrDefault(s => s.CorrelationId == correlationId);
                    if (submission == null)
                    {
                        return Reply(messageClass, function, "error", correlationId, null,
                            Error("2000", "fatal", "The correlation id is not known to the gateway.", null));
                    }

                    return Reply(messageClass, function, "response", correlationId, Success(submission), null);
                }

                if (senderId == null || !_users.TryGetValue(senderId, out var expected) || expected != password)
                {
                    return Reply(messageClass, function, "error", null, null,
                        Error("1046", "fatal", "Authentication Failure. The supplied user credentials failed validation for the requested service.", null));
                }

                if (string.IsNullOrEmpty(officeNumber) || string.IsNullOrEmpty(officeReference))
                {
                    return Reply(messageClass, function, "error", null, null,
                        Error("1020", "fatal", "The PAYE reference (tax office number and reference) is missing.", "GovTalkDetails/Keys"));
                }

                if (messageClass == "HMRC-PAYE-DPS")
                {
                    return Mailbox(messageClass, function, officeNumber, officeReference, document);
                }

                if (document == null)
                {
                    return Reply(messageClass, function, "error", null, null,
                        Error("1001", "fatal", "The submitted XML document is empty.", "Body"));
                }

                var taken = new Submission
                {
                    CorrelationId = Guid.NewGuid().ToString("N").ToUpperInvariant(),
                    MessageClass = messageClass,
                    SenderId = senderId,
                    TaxOfficeNumber = officeNumber,
                    TaxOfficeReference = officeReference,
                    Received = DateTime.Now,
                    Document = new XElement(document)
                };
                _submissions.Add(taken);
                return Acknowledgement(messageClass, function, taken.CorrelationId);
            }
        }

        private XElement Mailbox(string messageClass, string function, string officeNumber, string officeReference, XElement request)
        {
            var dataType = (string)request?.Element("DataType");
            var notices = _notices.Where(n => n.TaxOfficeNumber == officeNumber && n.TaxOfficeReference == officeReference && n.DataType == dataType);
            if (function == "list")
            {
                var highWaterMark = (int?)request.Element("HighWaterMark") ?? 0;
                notices = notices.Where(n => n.Id > highWaterMark);
            }
            else if (function == "retrieve")
            {
                var id = (int?)request?.Element("Id");
                notices = notices.Where(n => n.Id == id);
            }
            else
            {
                return Reply(messageClass, function, "error", null, null, Error("1002", "fatal", "Unknown mailbox function.", null));
            }

            var body = new XElement("DPSnotices", notices.Select(n => new XElement("Notice",
                new XAttribute("Id", n.Id),
                new XAttribute("DataType", n.DataType),
                new XAttribute("IssueDate", n.IssueDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XAttribute("NINO", n.NiNumber ?? string.Empty),
                new XAttribute("PayId", n.PayId ?? string.Empty),
                new XAttribute("Subject", n.Subject ?? string.Empty),
                function == "retrieve" ? n.Values.Select(v => new XElement("Value", new XAttribute("Name", v.Key), v.Value)) : null)));
            return Reply(messageClass, function, "response", null, body, null);
        }

        private XElement Acknowledgement(string messageClass, string function, string correlationId)
        {
            var message = Reply(messageClass, function, "acknowledgement", correlationId, null, null);
            message.Element(Envelope + "Header").Element(Envelope + "MessageDetails")
                .Add(new XElement(Envelope + "ResponseEndPoint", new XAttribute("PollInterval", 0), _uri));
            return message;
        }

        private static XElement Success(Submission submission)
        {
            XNamespace ns = "http://www.inlandrevenue.gov.uk/SuccessResponse";
            var received = submission.Received.ToString("HH.mm 'on' dd/MM/yyyy", CultureInfo.InvariantCulture);
            return new XElement(ns + "SuccessResponse",
                new XElement(ns + "IRmarkReceipt",
                    new XElement(ns + "Message", new XAttribute("code", "0000"),
                        $"HMRC has received the {submission.MessageClass} document ref: {submission.TaxOfficeNumber}/{submission.TaxOfficeReference} at {received}.")),
                new XElement(ns + "Message", new XAttribute("code", "0000"), "Thank you for your submission"),
                new XElement(ns + "AcceptedTime", submission.Received.ToString("s", CultureInfo.InvariantCulture)));
        }

        private static XElement Error(string number, string type, string text, string location)
        {
            return new XElement(Envelope + "Error",
                new XElement(Envelope + "RaisedBy", "Gateway"),
                new XElement(Envelope + "Number", number),
                new XElement(Envelope + "Type", type),
                new XElement(Envelope + "Text", text),
                location == null ? null : new XElement(Envelope + "Location", location));
        }

        private static XElement Reply(string messageClass, string function, string qualifier, string correlationId, XElement body, XElement error)
        {
            return new XElement(Envelope + "GovTalkMessage",
                new XElement(Envelope + "EnvelopeVersion", "2.0"),
                new XElement(Envelope + "Header",
                    new XElement(Envelope + "MessageDetails",
                        new XElement(Envelope + "Class", messageClass),
                        new XElement(Envelope + "Qualifier", qualifier),
                        new XElement(Envelope + "Function", function),
                        new XElement(Envelope + "CorrelationID", correlationId ?? string.Empty),
                        new XElement(Envelope + "GatewayTimestamp", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)))),
                new XElement(Envelope + "GovTalkDetails",
                    new XElement(Envelope + "Keys"),
                    error == null ? null : new XElement(Envelope + "GovTalkErrors", error)),
                new XElement(Envelope + "Body", body));
        }
    }
}
