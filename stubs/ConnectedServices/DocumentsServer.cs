// Stand-in for the payroll documents service of the online business services, which cannot be had
// here. It keeps, for each tenant, the starters entered in the HR service and the absences
// employees requested there (a host of the stand-in adds them with AddStarter and AddAbsence, in
// the shapes the service returns), and the payslips and tax documents (P60s) the payroll publishes
// for each employee with their files. It serves the operations the HR module's documents client
// calls: list starters and absences (CreatedAt and Status filters, paged), set an absence's status,
// create, change and delete payslips and tax documents, and hand out the address a document's file
// is uploaded to; a PUT of the file to that address stores it.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectedServices
{
    public class DocumentsServer : StandInServer
    {
        private readonly Dictionary<Guid, Tenant> _tenants = new Dictionary<Guid, Tenant>();
        private readonly Dictionary<Guid, (JObject Document, byte[] Content)> _uploads = new Dictionary<Guid, (JObject, byte[])>();

        private class Tenant
        {
            public readonly List<JObject> Starters = new List<JObject>();
            public readonly List<JObject> Absences = new List<JObject>();
            public readonly Dictionary<string, List<JObject>> Documents = new Dictionary<string, List<JObject>>
            {
                ["payslips"] = new List<JObject>(),
                ["taxdocs"] = new List<JObject>()
            };
        }

        public DocumentsServer(string baseUri)
            : base(baseUri)
        {
        }

        public void AddStarter(Guid tenantId, JObject starter)
        {
            lock (Sync)
            {
                TenantOf(tenantId).Starters.Add((JObject)starter.DeepClone());
            }
        }

        public void AddAbsence(Guid tenantId, JObject absence)
        {
            lock (Sync)
            {
                TenantOf(tenantId).Absences.Add((JObject)absence.DeepClone());
            }
        }

        protected override bool IsOpen(string[] segments) => segments.Length == 2 && segments[0] == "uploads";

        protected override Answer Route(Call call)
        {
            var s = call.Segments;
            if (IsOpen(s) && call.Method == "PUT" && TryGuid(s[1], out var uploadId) && _uploads.TryGetValue(uploadId, out var upload))
            {
                _uploads[uploadId] = (upload.Document, call.Content);
                upload.Document["UpdatedAt"] = Now();
                return Answer.Of(200);
            }

            // v1/GB/tenant/{tenantId}/...
            if (s.Length < 5 || s[2] != "tenant" || !TryGuid(s[3], out var tenantId))
            {
                return null;
            }

            var tenant = TenantOf(tenantId);
            string filter = call.Query.TryGetValue("filter", out var f) ? f : null;
            switch (s[4])
            {
                case "starters" when s.Length == 5 && call.Method == "GET":
                    return Page(call, Filter(tenant.Starters, filter));
                case "employeeabsences" when s.Length == 5 && call.Method == "GET":
                    return Page(call, Filter(tenant.Absences, filter));
                case "employeeabsences" when s.Length == 6 && call.Method == "PATCH":
                    var absence = tenant.Absences.FirstOrDefault(a => TryGuid(s[5], out var id) && (Guid?)a["Id"] == id);
                    if (absence == null)
                    {
                        return Answer.NotFound("Absence");
                    }

                    Merge(absence, (JObject)call.Body);
                    absence["UpdatedAt"] = Now();
                    return Answer.Of(204);
                case "employees" when s.Length >= 7 && TryGuid(s[5], out var employeeId) && tenant.Documents.TryGetValue(s[6], out var documents):
                    return Document(call, employeeId, documents);
                default:
                    return null;
            }
        }

        // employees/{employeeId}/{payslips|taxdocs}[/{documentId}[/file]]
        private Answer Document(Call call, Guid employeeId, List<JObject> documents)
        {
            var s = call.Segments;
            if (s.Length == 7)
            {
                if (call.Method != "POST")
                {
                    return null;
                }

                var document = (JObject)call.Body.DeepClone();
                var id = TryGuid((string)document["Id"], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
                if (documents.Any(d => (Guid?)d["Id"] == id))
                {
                    return Answer.Of(409, new JObject { ["Message"] = "The document already exists." });
                }

                document["Id"] = id;
                document["EmployeeId"] = employeeId;
                document["CreatedAt"] = Now();
                documents.Add(document);
                return Answer.Of(201, new JObject { ["Id"] = id });
            }

            var existing = documents.FirstOrDefault(d => TryGuid(s[7], out var id) && (Guid?)d["Id"] == id && (Guid?)d["EmployeeId"] == employeeId);
            if (existing == null)
            {
                return Answer.NotFound("Document");
            }

            if (s.Length == 8)
            {
                switch (call.Method)
                {
                    case "PATCH":
                        Merge(existing, (JObject)call.Body);
                        existing["UpdatedAt"] = Now();
                        return Answer.Of(204);
                    case "DELETE":
                        documents.Remove(existing);
                        return Answer.Of(204);
                    default:
                        return null;
                }
            }

            if (s.Length == 9 && s[8] == "file" && (call.Method == "POST" || call.Method == "PUT"))
            {
                var uploadId = Guid.NewGuid();
                _uploads[uploadId] = (existing, null);
                return Answer.Of(call.Method == "POST" ? 201 : 200, new JObject { ["UploadUrl"] = BaseUri + "uploads/" + uploadId });
            }

            return null;
        }

        private Tenant TenantOf(Guid tenantId)
        {
            if (!_tenants.TryGetValue(tenantId, out var tenant))
            {
                tenant = new Tenant();
                _tenants[tenantId] = tenant;
            }

            return tenant;
        }
    }
}
