// Stand-in for the account provisioning service (the connected bridge) of the online business
// services, which cannot be had here. Provisioning an account creates its user, the account, the
// business with its main address, the product subscription and one product instance for each
// product licence asked for, all in the account's one tenant; the answer carries their ids. The
// business is recorded with the organisation stand-in when one is given, as the real service
// creates it in the organisation service. Provisioning the same business (external id and
// source) again is a conflict (409), as the client expects.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectedServices
{
    /// <summary>
    /// Keeps each accepted request, with its result, in memory and in order, where the real service
    /// keeps it. The 409 check compares external id and source as plain text, so two requests that
    /// both leave them out count as the same business. A request is recorded only after it passes
    /// the email and name check, so a rejected one does not block a later try. The user, account,
    /// business, tenant, subscription, instance and licence ids, and the Auth ids and signing key,
    /// are fresh random GUIDs.
    /// </summary>
    public class ProvisioningServer : StandInServer
    {
        private readonly OrganisationServer _organisation;
        private readonly List<(JObject Request, JObject Result)> _accounts = new List<(JObject, JObject)>();

        public ProvisioningServer(string baseUri, OrganisationServer organisation = null)
            : base(baseUri)
        {
            _organisation = organisation;
        }

        /// <summary>
        /// The provisioning requests received, each with what was provisioned.
        /// </summary>
        public IList<(JObject Request, JObject Result)> GetAccounts()
        {
            lock (Sync)
            {
                return _accounts.Select(a => ((JObject)a.Request.DeepClone(), (JObject)a.Result.DeepClone())).ToList();
            }
        }

        protected override Answer Route(Call call)
        {
            var s = call.Segments;
            if (!(s.Length == 3 && s[0] == "v4" && s[1] == "provision" && s[2] == "account" && call.Method == "POST"))
            {
                return null;
            }

            var request = (JObject)call.Body;
            var businessInfo = (JObject)request["BusinessInfo"] ?? new JObject();
            if (_accounts.Any(a => (string)a.Request["BusinessInfo"]?["ExternalId"] == (string)businessInfo["ExternalId"]
                                   && (string)a.Request["BusinessInfo"]?["ExternalSource"] == (string)businessInfo["ExternalSource"]))
            {
                return Answer.Of(409, new JObject { ["Message"] = "The business is already provisioned." });
            }

            if (string.IsNullOrWhiteSpace((string)request["UserInfo"]?["Email"]) || string.IsNullOrWhiteSpace((string)businessInfo["Name"]))
            {
                return Answer.BadRequest("A user email and a business name are required.");
            }

            var userId = Guid.NewGuid();
            var accountId = Guid.NewGuid();
            var businessId = Guid.NewGuid();
            var tenantId = Guid.NewGuid();
            var instances = new JArray((request["ProductLicenseInfo"] as JArray ?? new JArray()).OfType<JObject>().Select(licence => new JObject
            {
                ["Id"] = Guid.NewGuid(),
                ["TenantId"] = tenantId,
                ["ProductCode"] = licence["Product"],
                ["ProductLicences"] = new JArray(new JObject
                {
                    ["Id"] = Guid.NewGuid(),
                    ["ProductLicenseType"] = licence["ProductLicenseType"],
                    ["Expires"] = licence["Expires"]
                })
            }));
            var result = new JObject
            {
                ["UserId"] = userId,
                ["AccountId"] = accountId,
                ["BusinessId"] = businessId,
                ["ProductSubscriptionId"] = Guid.NewGuid(),
                ["ProductInstances"] = instances,
                ["Auth"] = new JObject { ["OrganisationId"] = Guid.NewGuid(), ["CompanyId"] = Guid.NewGuid(), ["SigningKey"] = Guid.NewGuid().ToString("N") }
            };
            _accounts.Add(((JObject)request.DeepClone(), result));

            _organisation?.AddBusiness(new JObject
            {
                ["Business"] = new JObject
                {
                    ["Id"] = businessId.ToString(),
                    ["Name"] = businessInfo["Name"],
                    ["DisplayName"] = businessInfo["Name"],
                    ["Telephone"] = businessInfo["Telephone"],
                    ["AccountId"] = accountId,
                    ["ExternalId"] = businessInfo["ExternalId"],
                    ["ExternalSource"] = businessInfo["ExternalSource"],
                    ["TaxNumber"] = businessInfo["TaxNumber"],
                    ["RegisteredCountry"] = businessInfo["RegisteredCountry"],
                    ["RegisteredLocation"] = businessInfo["RegisteredLocation"],
                    ["CreatedAt"] = Now(),
                    ["UpdatedAt"] = Now(),
                    ["Addresses"] = new JArray(new JObject
                    {
                        ["Id"] = Guid.NewGuid(),
                        ["Type"] = businessInfo["AddressType"],
                        ["Line1"] = businessInfo["Line1"],
                        ["Line2"] = businessInfo["Line2"],
                        ["PostCode"] = businessInfo["PostCode"],
                        ["Country"] = businessInfo["Country"]
                    })
                },
                ["Owner"] = new JObject { ["Id"] = userId, ["Email"] = request["UserInfo"]["Email"], ["FirstName"] = request["UserInfo"]["FirstName"], ["LastName"] = request["UserInfo"]["LastName"] },
                ["ProductInstances"] = new JArray(instances.OfType<JObject>().Select(i => new JObject
                {
                    ["Id"] = i["Id"],
                    ["AccountId"] = accountId,
                    ["TenantId"] = i["TenantId"],
                    ["ProductCode"] = i["ProductCode"],
                    ["Status"] = "Active",
                    ["CreatedAt"] = Now(),
                    ["ExpiresAt"] = i["ProductLicences"][0]["Expires"]
                }))
            });

            return Answer.Of(201, result);
        }
    }
}
