// Stand-in for the employee records service (ERM) of the online business services, which cannot
// be had here. It keeps each tenant's employees as the service returns them (person details, work
// dates, addresses, phone numbers, email addresses, registration numbers such as the NI number,
// bank accounts, settings) and serves the operations the HR module's ERM client calls: list the
// employees changed since a time (ChangedSince filter, paged), read one, create one, change the
// employee and each of its addresses, phone numbers, email addresses, registration numbers and
// bank accounts, and clear the work end date. Reference values (genders, marital statuses, address,
// phone, email and registration number types, locales) are named in requests by the service's
// name or id and returned as both. A host of the stand-in plays the HR user who keeps the records:
// CreateEmployee takes the same body as the service's create call.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectedServices
{
    public class ErmServer : StandInServer
    {
        private readonly Dictionary<Guid, Dictionary<Guid, JObject>> _tenants = new Dictionary<Guid, Dictionary<Guid, JObject>>();

        // The service's reference values: name and id.
        private static readonly Dictionary<string, Guid> Reference = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase)
        {
            ["MainAddress"] = Guid.Parse("bdb20625-53dd-82d6-aed1-8c89c8f25877"),
            ["BankAddress"] = Guid.Parse("160afb15-2bcf-dca0-0ec2-20e2739f4b9e"),
            ["UK_Address_Locale"] = Guid.Parse("67abfdb2-878d-8639-a479-232e202b04fb"),
            ["UK_Female"] = Guid.Parse("437b6eb7-198d-712c-8c52-eedbcaa5e830"),
            ["UK_Male"] = Guid.Parse("88ca5dc7-2496-d33e-ab77-6026bd856b7e"),
            ["MainEmail"] = Guid.Parse("1316c18b-a865-fd91-c16e-aab0e7c9fd87"),
            ["PersonalEmail"] = Guid.Parse("d2d6348d-c87d-6442-e3e4-689425051867"),
            ["Main"] = Guid.Parse("0e37a884-c843-eedd-6f27-402099064b33"),
            ["Mobile"] = Guid.Parse("7b54beb0-a25a-4ac8-189f-081be47f9914"),
            ["WorkPhoneNumber"] = Guid.Parse("218dddb0-8aea-3feb-17cc-1363bf7de8a0"),
            ["NationalInsuranceRegistrationNumber"] = Guid.Parse("d6d904e9-04eb-22bb-8029-b6477672cad2"),
            ["PayeRegistrationNumber"] = Guid.Parse("9b308ced-3263-1d6e-0863-27aaf27dbd8a"),
            ["UK_Single"] = Guid.Parse("54c8f93e-8f9f-4272-fdae-ccb4107f8b69"),
            ["UK_Married"] = Guid.Parse("19ceeed0-1df4-465b-b6ed-6357ec763330"),
            ["UK_Widowed"] = Guid.Parse("9ff6b7ac-95c8-f271-3b0a-09b1a37d2075"),
            ["UK_Divorced"] = Guid.Parse("1e1c87b2-b4f1-8a0a-c7b1-3717dd6f4c8e"),
            ["UK_CivilPartnership"] = Guid.Parse("c63c5722-2411-85d8-61fd-da3e35a44235"),
            ["UK_Other"] = Guid.Parse("001bcf17-a62b-4bbe-6523-290fee3d4bcd"),
            ["Individual"] = Guid.Parse("e09ab723-0ffc-a307-6695-98dd23c694cc"),
        };

        // The employee's collections: the path segment of their operations and the member holding
        // them, with the reference members each item carries.
        private static readonly Dictionary<string, (string Member, string[] References)> Collections = new Dictionary<string, (string, string[])>(StringComparer.OrdinalIgnoreCase)
        {
            ["addresses"] = ("Addresses", new[] { "AddressTypes", "Locale" }),
            ["phonenumbers"] = ("PhoneNumbers", new[] { "PhoneNumberType" }),
            ["emailaddresses"] = ("EmailAddresses", new[] { "EmailType" }),
            ["registrationnumbers"] = ("AdditionalRegistrationNumbers", new[] { "RegistrationNumberType" }),
            ["bankaccounts"] = ("BankAccounts", new string[0]),
        };

        public ErmServer(string baseUri)
            : base(baseUri)
        {
        }

        /// <summary>
        /// Records a new employee (a body as the service's create call takes) and returns its id.
        /// </summary>
        public Guid CreateEmployee(Guid tenantId, JObject employee)
        {
            lock (Sync)
            {
                return Create(tenantId, employee);
            }
        }

        protected override Answer Route(Call call)
        {
            var s = call.Segments;
            // v{n}/tenant/{tenantId}/employees[/{employeeId}[/{collection}[/{itemId}]]]
            if (s.Length < 4 || s[1] != "tenant" || s[3] != "employees" || !TryGuid(s[2], out var tenantId))
            {
                return null;
            }

            if (s.Length == 4)
            {
                if (call.Method == "GET")
                {
                    var employees = Employees(tenantId).Values.AsEnumerable();
                    if (!(call.Query.TryGetValue("includeDeleted", out var deleted) && deleted == "true"))
                    {
                        employees = employees.Where(e => e["DeletedAt"] == null || e["DeletedAt"].Type == JTokenType.Null);
                    }

                    string filter = call.Query.TryGetValue("filter", out var f) ? f : null;
                    // Changed since: the last change to the employee or to one of its collections.
                    var listed = Filter(employees.Select(ListItem), filter?.Replace("ChangedSince", "UpdatedAt"));
                    return Page(call, listed.OrderBy(e => (string)e["Name"]).ToList());
                }

                if (call.Method == "POST")
                {
                    return Answer.Of(201, new JObject { ["Id"] = Create(tenantId, (JObject)call.Body) });
                }

                return null;
            }

            if (!TryGuid(s[4], out var employeeId))
            {
                return null;
            }

            var employee = Employee(tenantId, employeeId);
            if (employee == null)
            {
                return Answer.NotFound("Employee");
            }

            if (s.Length == 5)
            {
                switch (call.Method)
                {
                    case "GET":
                        return Answer.Of(200, employee.DeepClone());
                    case "PATCH":
                        Change(employee, (JObject)call.Body);
                        return Answer.Of(204);
                    default:
                        return null;
                }
            }

            if (s.Length == 6 && s[5] == "unsetworkenddate" && call.Method == "POST")
            {
                employee["WorkEndDate"] = null;
                employee["IsActive"] = true;
                employee["UpdatedAt"] = Now();
                return Answer.Of(204);
            }

            if (!Collections.TryGetValue(s[5], out var collection))
            {
                return null;
            }

            var items = (JArray)employee[collection.Member];
            if (s.Length == 6 && call.Method == "POST")
            {
                var item = Item((JObject)call.Body, collection.References);
                items.Add(item);
                employee["UpdatedAt"] = Now();
                return Answer.Of(201, new JObject { ["Id"] = item["Id"] });
            }

            if (s.Length != 7 || !TryGuid(s[6], out var itemId))
            {
                return null;
            }

            var existing = items.OfType<JObject>().FirstOrDefault(i => (Guid?)i["Id"] == itemId);
            if (existing == null)
            {
                return Answer.NotFound("Item");
            }

            switch (call.Method)
            {
                case "PATCH":
                    Merge(existing, Item((JObject)call.Body, collection.References, itemId));
                    employee["UpdatedAt"] = Now();
                    return Answer.Of(200, existing.DeepClone());
                case "DELETE":
                    existing.Remove();
                    employee["UpdatedAt"] = Now();
                    return Answer.Of(204);
                default:
                    return null;
            }
        }

        private Dictionary<Guid, JObject> Employees(Guid tenantId)
        {
            if (!_tenants.TryGetValue(tenantId, out var employees))
            {
                employees = new Dictionary<Guid, JObject>();
                _tenants[tenantId] = employees;
            }

            return employees;
        }

        private JObject Employee(Guid tenantId, Guid employeeId) =>
            Employees(tenantId).TryGetValue(employeeId, out var employee) ? employee : null;

        /// <summary>
        /// A new employee keeps the id of the record it came from (External.Id, as payroll sends
        /// its employees' ids), so that payroll and the service name an employee alike; one sent
        /// without it gets a new id.
        /// </summary>
        private Guid Create(Guid tenantId, JObject request)
        {
            var id = TryGuid((string)(request["External"] as JObject)?["Id"], out var external) && !Employees(tenantId).ContainsKey(external) ? external : Guid.NewGuid();
            var employee = new JObject
            {
                ["Id"] = id,
                ["Person"] = Person(request["Person"] as JObject ?? new JObject()),
                ["Name"] = request["Name"],
                ["EmployeeCode"] = request["EmployeeCode"],
                ["WorkStartDate"] = request["WorkStartDate"],
                ["WorkEndDate"] = request["WorkEndDate"],
                ["Position"] = request["Position"],
                ["PayrollRecordComplete"] = request["PayrollRecordComplete"] ?? false,
                ["LocaleCode"] = request["LocaleCode"],
                ["External"] = request["External"],
                ["Settings"] = request["Settings"] ?? new JArray(),
                ["CreatedAt"] = Now(),
                ["UpdatedAt"] = Now()
            };
            employee["IsActive"] = IsEmpty(employee["WorkEndDate"]);
            foreach (var collection in Collections.Values)
            {
                employee[collection.Member] = new JArray((request[collection.Member] as JArray ?? new JArray())
                    .OfType<JObject>().Select(i => Item(i, collection.References)));
            }

            Employees(tenantId)[id] = employee;
            return id;
        }

        private static void Change(JObject employee, JObject change)
        {
            if (change["Person"] is JObject person)
            {
                Merge((JObject)employee["Person"], Person(person));
            }

            foreach (var member in new[] { "Name", "EmployeeCode", "WorkStartDate", "WorkEndDate", "TerminationReason", "TerminationCode", "Position", "PayrollRecordComplete", "LastPayRun", "LocaleCode", "External" })
            {
                if (change[member] != null && change[member].Type != JTokenType.Null)
                {
                    employee[member] = change[member].DeepClone();
                }
            }

            employee["IsActive"] = IsEmpty(employee["WorkEndDate"]);
            employee["UpdatedAt"] = Now();
        }

        private static JObject Person(JObject person)
        {
            var stored = (JObject)person.DeepClone();
            foreach (var reference in new[] { "Gender", "MaritalStatus" })
            {
                if (stored[reference] is JObject value)
                {
                    stored[reference] = ReferenceOf(value);
                }
            }

            return stored;
        }

        private static JObject Item(JObject request, string[] references, Guid? id = null)
        {
            var item = (JObject)request.DeepClone();
            item["Id"] = id ?? (TryGuid((string)request["Id"], out var given) ? given : Guid.NewGuid());
            foreach (var reference in references)
            {
                switch (item[reference])
                {
                    case JObject value:
                        item[reference] = ReferenceOf(value);
                        break;
                    case JArray values:
                        item[reference] = new JArray(values.OfType<JObject>().Select(ReferenceOf));
                        break;
                }
            }

            return item;
        }

        /// <summary>
        /// A reference value named by the service's name or id, as the service returns it (both).
        /// </summary>
        private static JObject ReferenceOf(JObject value)
        {
            var key = (string)value["Id"] ?? (string)value["Name"];
            if (key != null && Reference.TryGetValue(key, out var id))
            {
                return new JObject { ["Id"] = id, ["Name"] = key };
            }

            if (TryGuid(key, out var byId))
            {
                var name = Reference.FirstOrDefault(r => r.Value == byId).Key;
                return new JObject { ["Id"] = byId, ["Name"] = name };
            }

            throw new ArgumentException("Unknown reference value: " + key);
        }

        private static JObject ListItem(JObject employee)
        {
            var item = new JObject();
            foreach (var member in new[] { "Id", "Person", "Name", "EmployeeCode", "WorkStartDate", "WorkEndDate", "Position", "PayrollRecordComplete", "IsActive", "LocaleCode", "External", "CreatedAt", "UpdatedAt" })
            {
                item[member] = employee[member]?.DeepClone();
            }

            return item;
        }

        private static bool IsEmpty(JToken token) => token == null || token.Type == JTokenType.Null || (token.Type == JTokenType.String && string.IsNullOrEmpty((string)token));
    }
}
