/*
 * Wraps a body in a GovTalk envelope, posts it over HTTP and reads the answer. GovTalkGateway.Send
 * builds the envelope from a message class, function, qualifier, correlation id and a
 * GovTalkSender; GovTalkSender.From gathers the sender's details from the payroll's providers.
 * GovTalkReply reads back the answer's qualifier, correlation id, poll address and interval, body
 * and errors. A first request is posted to the configured URL and a poll to the address an
 * acknowledgement named, so callers pass null or that ResponseEndPoint as the url. A gateway holds
 * only its URL and test flag, both set when it is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// The tax authority's gateway as the component talks to it: GovTalk messages posted to the
    /// transaction engine. A message names its class (the kind of document), function and
    /// qualifier (request, poll; acknowledgement, response or error in the answers), the sender's
    /// gateway user id and password, and the employer's PAYE reference as keys.
    /// </summary>
    public class GovTalkGateway
    {
        /// <summary>
        /// Both Send and GovTalkReply qualify every envelope element with this namespace, so a
        /// reply in another namespace reads as empty.
        /// </summary>
        public static readonly XNamespace Envelope = "http://www.govtalk.gov.uk/CM/envelope";

        private readonly string _url;
        /// <summary>
        /// Written as 1 or 0 into every message's GatewayTest element.
        /// </summary>
        private readonly bool _gatewayTest;

        public GovTalkGateway(string url, bool gatewayTest)
        {
            _url = url;
            _gatewayTest = gatewayTest;
        }

        /// <summary>
        /// Takes the URL and test flag from the settings, so a gateway built from
        /// ESubsSettings.FromFile uses the file's values or the defaults.
        /// </summary>
        public GovTalkGateway(ESubsSettings settings) : this(settings.GatewayUrl, settings.GatewayTest)
        {
        }

        /// <summary>
        /// Posts a message to the gateway (or to the answer's own address, for a poll) and gives
        /// its answer.
        /// </summary>
        public GovTalkReply Send(string url, string messageClass, string function, string qualifier, string correlationId,
            GovTalkSender sender, XElement body)
        {
            // Null sender values and a null correlation id are written as empty elements rather
            // than left out, and a null body gives an empty Body element. The password goes into
            // the message with the method "clear", as the sender gives it.
            var message = new XElement(Envelope + "GovTalkMessage",
                new XElement(Envelope + "EnvelopeVersion", "2.0"),
                new XElement(Envelope + "Header",
                    new XElement(Envelope + "MessageDetails",
                        new XElement(Envelope + "Class", messageClass),
                        new XElement(Envelope + "Qualifier", qualifier),
                        new XElement(Envelope + "Function", function),
                        new XElement(Envelope + "CorrelationID", correlationId ?? string.Empty),
                        new XElement(Envelope + "Transformation", "XML"),
                        new XElement(Envelope + "GatewayTest", _gatewayTest ? "1" : "0")),
                    new XElement(Envelope + "SenderDetails",
                        new XElement(Envelope + "IDAuthentication",
                            new XElement(Envelope + "SenderID", sender.UserId ?? string.Empty),
                            new XElement(Envelope + "Authentication",
                                new XElement(Envelope + "Method", "clear"),
                                new XElement(Envelope + "Role", "principal"),
                                new XElement(Envelope + "Value", sender.Password ?? string.Empty))),
                        new XElement(Envelope + "EmailAddress", sender.EmailAddress ?? string.Empty))),
                new XElement(Envelope + "GovTalkDetails",
                    new XElement(Envelope + "Keys",
                        new XElement(Envelope + "Key", new XAttribute("Type", "TaxOfficeNumber"), sender.TaxOfficeNumber ?? string.Empty),
                        new XElement(Envelope + "Key", new XAttribute("Type", "TaxOfficeReference"), sender.TaxOfficeReference ?? string.Empty)),
                    new XElement(Envelope + "ChannelRouting",
                        new XElement(Envelope + "Channel",
                            new XElement(Envelope + "Product", sender.Product ?? string.Empty),
                            new XElement(Envelope + "Version", sender.Version ?? string.Empty)))),
                new XElement(Envelope + "Body", body));

            // A null url falls back to the URL given at construction; the cast holds because the
            // URL is an http or https address.
            var request = (HttpWebRequest)WebRequest.Create(url ?? _url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // The text is encoded as UTF-8 to match the charset in the content type.
            var content = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), message).ToString());
            // The request body must be written and its stream closed before GetResponse is called.
            using (var stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }

            // GetResponse throws WebException when the server cannot be reached or answers with an
            // error status, and that exception goes to the caller.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The whole answer is read as text and parsed, and an answer that is not
                // well-formed XML throws from XDocument.Parse.
                return new GovTalkReply(XDocument.Parse(reader.ReadToEnd()).Root);
            }
        }

        /// <summary>
        /// The configured gateway address; Submission records it as the submission's InitialUrl.
        /// </summary>
        public string Url => _url;
    }

    /// <summary>
    /// Who a message comes from and whose PAYE scheme it is about.
    /// </summary>
    public class GovTalkSender
    {
        public string UserId { get; set; }
        /// <summary>
        /// Sent in the message as it is stored, under the "clear" authentication method.
        /// </summary>
        public string Password { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// The two keys that name the employer's PAYE scheme in the envelope's GovTalkDetails.
        /// </summary>
        public string TaxOfficeNumber { get; set; }
        public string TaxOfficeReference { get; set; }
        /// <summary>
        /// Product and Version fill the envelope's channel routing.
        /// </summary>
        public string Product { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// The sender of the payroll's submissions: its gateway sign-in, the employer's PAYE
        /// reference and the product that sends.
        /// </summary>
        public static GovTalkSender From(IOutgoingFormData formData)
        {
            // Any provider the payroll lacks leaves its fields null, and Send writes those as
            // empty elements.
            var credentials = formData.Get<ISubmissionCredentialsDataProvider1>();
            var employer = formData.Get<IEmployerDataProvider1>();
            var application = formData.Get<IApplicationDataProvider1>();
            return new GovTalkSender
            {
                UserId = credentials?.Username,
                Password = credentials?.Password,
                EmailAddress = credentials?.ContactEmail,
                TaxOfficeNumber = employer?.TaxDistrict,
                TaxOfficeReference = employer?.TaxReference,
                Product = application?.Name,
                Version = application?.Version
            };
        }
    }

    /// <summary>
    /// The gateway's answer: an acknowledgement (the message was taken; poll for the answer at
    /// ResponseEndPoint), a response (the answer, in Body) or an error (Errors).
    /// </summary>
    public class GovTalkReply
    {
        /// <summary>
        /// Every step uses null-conditional access, so an answer without a header leaves the
        /// qualifier null and all three Is flags false instead of throwing.
        /// </summary>
        public GovTalkReply(XElement message)
        {
            var details = message.Element(GovTalkGateway.Envelope + "Header")?.Element(GovTalkGateway.Envelope + "MessageDetails");
            Qualifier = (string)details?.Element(GovTalkGateway.Envelope + "Qualifier");
            CorrelationId = (string)details?.Element(GovTalkGateway.Envelope + "CorrelationID");
            var endPoint = details?.Element(GovTalkGateway.Envelope + "ResponseEndPoint");
            ResponseEndPoint = (string)endPoint;
            // In seconds, as Submission reads it; 0 when the end point or its attribute is absent,
            // which means the next poll follows without a wait.
            PollInterval = (int?)endPoint?.Attribute("PollInterval") ?? 0;
            Body = message.Element(GovTalkGateway.Envelope + "Body");
            // Never null: an answer without GovTalkErrors gives an empty list, so callers can join
            // or count the errors without checking first.
            Errors = message.Element(GovTalkGateway.Envelope + "GovTalkDetails")?
                         .Element(GovTalkGateway.Envelope + "GovTalkErrors")?
                         .Elements(GovTalkGateway.Envelope + "Error")
                         .Select(e => new SubmissionError
                         {
                             Number = (string)e.Element(GovTalkGateway.Envelope + "Number"),
                             Type = (string)e.Element(GovTalkGateway.Envelope + "Type"),
                             Text = (string)e.Element(GovTalkGateway.Envelope + "Text"),
                             Location = (string)e.Element(GovTalkGateway.Envelope + "Location")
                         }).ToList() ?? new List<SubmissionError>();
        }

        public string Qualifier { get; }
        public string CorrelationId { get; }
        public string ResponseEndPoint { get; }
        public int PollInterval { get; }
        public XElement Body { get; }
        public List<SubmissionError> Errors { get; }

        /// <summary>
        /// An exact, case-sensitive comparison; a qualifier that is missing or anything else leaves
        /// all three flags false.
        /// </summary>
        public bool IsAcknowledgement => Qualifier == "acknowledgement";
        public bool IsResponse => Qualifier == "response";
        public bool IsError => Qualifier == "error";
    }
}
