using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Sends a document to the tax authority for the payroll whose providers it is given: keeps
    /// the document in the submission files folder, posts it to the gateway, polls for the answer
    /// the gateway's acknowledgement promises, and records the outcome (correlation id, the tax
    /// authority's message or errors) in the submission log. An answer that does not come within
    /// the poll timeout leaves the submission disconnected where the payroll supports that.
    /// </summary>
    public class Submission
    {
        private readonly IOutgoingFormData _formData;
        private readonly ESubsSettings _settings;
        private readonly GovTalkGateway _gateway;

        public Submission(IOutgoingFormData formData) : this(formData, ESubsSettings.FromFile())
        {
        }

        public Submission(IOutgoingFormData formData, ESubsSettings settings)
        {
            _formData = formData;
            _settings = settings;
            _gateway = new GovTalkGateway(settings);
        }

        public SubmissionStateData Submit(OutgoingFormType formType, XElement document, int formCount, DateTime pertainsToDate)
        {
            var options = _formData.Get<ISubmissionOptionsDataProvider3>();
            var record = new SubmissionStateData
            {
                FormType = formType,
                SubmissionGUID = Guid.NewGuid().ToString("D"),
                Date = DateTime.Now,
                FormCount = formCount,
                PertainsToDate = pertainsToDate,
                CompanyName = _formData.Get<IEmployerDataProvider1>()?.EmployerName,
                InitialUrl = _gateway.Url,
                Status = SubmissionResult.eUnknown
            };
            record.FileName = Keep(document, record);

            var messageClass = "HMRC-PAYE-RTI-" + formType.ToString().Substring(1);
            var sender = GovTalkSender.From(_formData);
            try
            {
                var reply = _gateway.Send(null, messageClass, "submit", "request", null, sender, document);
                var deadline = DateTime.Now.AddSeconds(_settings.PollTimeoutSeconds);
                while (reply.IsAcknowledgement)
                {
                    record.CorrelationID = reply.CorrelationId;
                    record.ReconnectUrl = reply.ResponseEndPoint;
                    var wait = TimeSpan.FromSeconds(reply.PollInterval);
                    if (DateTime.Now + wait > deadline)
                    {
                        record.Status = options?.SupportsDisconnection == true ? SubmissionResult.eDisconnected : SubmissionResult.eFail;
                        record.HMRCMessage = options?.SupportsDisconnection == true
                            ? options.DisconnectionText
                            : "The tax authority did not answer the submission in time.";
                        break;
                    }

                    Thread.Sleep(wait);
                    reply = _gateway.Send(reply.ResponseEndPoint, messageClass, "submit", "poll", reply.CorrelationId, sender, null);
                }

                if (reply.IsResponse)
                {
                    record.CorrelationID = reply.CorrelationId ?? record.CorrelationID;
                    record.Status = SubmissionResult.eSuccess;
                    var messages = reply.Body?.Descendants().Where(e => e.Name.LocalName == "Message").ToList();
                    record.IRMarkReceipt = (string)messages?.FirstOrDefault(m => m.Parent?.Name.LocalName == "IRmarkReceipt");
                    record.HMRCMessage = string.Join(Environment.NewLine, messages?.Select(m => m.Value) ?? Enumerable.Empty<string>());
                }
                else if (reply.IsError)
                {
                    record.CorrelationID = reply.CorrelationId ?? record.CorrelationID;
                    record.Status = SubmissionResult.eFail;
                    record.SubmissionErrors = reply.Errors;
                    record.HMRCMessage = string.Join(Environment.NewLine, reply.Errors.Select(e => e.Text));
                }
            }
            catch (WebException e)
            {
                // Once the gateway has acknowledged the submission its answer can still be asked
                // for; before that nothing was taken.
                var disconnected = record.CorrelationID != null && options?.SupportsDisconnection == true;
                record.Status = disconnected ? SubmissionResult.eDisconnected : SubmissionResult.eFail;
                record.HMRCMessage = disconnected ? options.DisconnectionText : e.Message;
            }

            Log(record);
            return record;
        }

        /// <summary>
        /// Writes the document to the submission files folder; the file's path, or null when the
        /// payroll names no folder.
        /// </summary>
        private string Keep(XElement document, SubmissionStateData record)
        {
            var folder = _formData.Get<IApplicationDataProvider5>()?.SubmissionFilesPath;
            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, $"{record.FormTypeString.Replace(' ', '_')}_{record.PertainsToDate:yyyyMMdd}_{record.SubmissionGUID}.xml");
            new XDocument(new XDeclaration("1.0", "utf-8", null), document).Save(path);
            return path;
        }

        private void Log(SubmissionStateData record)
        {
            var options = _formData.Get<ISubmissionOptionsDataProvider1>();
            if (options != null && options.UseComponentLogging && !string.IsNullOrEmpty(options.ComponentLoggingPath))
            {
                new SubmissionLog(options.ComponentLoggingPath).Add(record);
            }
        }
    }
}
