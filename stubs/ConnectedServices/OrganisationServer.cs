// Stand-in for the organisation service of the online business services, which cannot be had
// here. It keeps businesses (details, addresses, owner, product instances) and the accounts they
// belong to with their users and the roles each user has in a business's product instances. It
// serves the operations the HR module's organisation client calls: read a business's information,
// change its details and an address, invite a user to a business (the user joins the account with
// the roles given; the answer carries the invitation's token), list an account's users and a
// user's roles (paged), and change a user's roles. Businesses come from account provisioning
// (ProvisioningServer) or from a host of the stand-in (AddBusiness).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ConnectedServices
{
    /// <summary>
    /// Holds everything in memory for the life of the process, where the real service keeps it:
    /// businesses by id, each account's users by account id, and each user's roles by user id
    /// across all businesses. Route runs under the base class's lock, and AddBusiness and
    /// GetBusiness take the same lock, so hosts and requests see one state. Records are deep-copied
    /// when stored and when handed out. A business's routes answer 404 until that business is
    /// recorded. An account's user list is created empty on first use, so an unknown account lists
    /// no users instead of answering 404.
    /// </summary>
    public class OrganisationServer : StandInServer
    {
        private readonly Dictionary<Guid, JObject> _businesses = new Dictionary<Guid, JObject>();
        private readonly Dictionary<Guid, List<JObject>> _accountUsers = new Dictionary<Guid, List<JObject>>();
        private readonly Dictionary<Guid, List<JObject>> _userRoles = new Dictionary<Guid, List<JObject>>();

        public OrganisationServer(string baseUri)
            : base(baseUri)
        {
        }

        /// <summary>
        /// Records a business information record (Business with its Id, AccountId and Addresses;
        /// Owner; ProductInstances) and its owner as a user of the account.
        /// </summary>
        public void AddBusiness(JObject information)
        {
            lock (Sync)
            {
                var stored = (JObject)information.DeepClone();
                var business = (JObject)stored["Business"];
                _businesses[Guid.Parse((string)business["Id"])] = stored;
                if (stored["Owner"] is JObject owner && TryGuid((string)business["AccountId"], out var accountId))
                {
                    Users(accountId).Add(new JObject { ["Id"] = owner["Id"], ["Email"] = owner["Email"], ["FirstName"] = owner["FirstName"], ["LastName"] = owner["LastName"] });
                }
            }
        }

        public JObject GetBusiness(Guid businessId)
        {
            lock (Sync)
            {
                return _businesses.TryGetValue(businessId, out var business) ? (JObject)business.DeepClone() : null;
            }
        }

        protected override Answer Route(Call call)
        {
            var s = call.Segments;
            if (s.Length >= 3 && s[0] == "v1" && s[1] == "businesses" && TryGuid(s[2], out var businessId))
            {
                if (!_businesses.TryGetValue(businessId, out var information))
                {
                    return Answer.NotFound("Business");
                }

                var business = (JObject)information["Business"];
                if (s.Length == 4 && s[3] == "information" && call.Method == "GET")
                {
                    return Answer.Of(200, information.DeepClone());
                }

                if (s.Length == 3 && call.Method == "PATCH")
                {
                    Merge(business, (JObject)call.Body);
                    business["UpdatedAt"] = Now();
                    return Answer.Of(204);
                }

                if (s.Length == 5 && s[3] == "addresses" && call.Method == "PATCH" && TryGuid(s[4], out var addressId))
                {
                    var address = ((JArray)business["Addresses"])?.OfType<JObject>().FirstOrDefault(a => (Guid?)a["Id"] == addressId);
                    if (address == null)
                    {
                        return Answer.NotFound("Address");
                    }

                    Merge(address, (JObject)call.Body);
                    return Answer.Of(204);
                }

                if (s.Length == 5 && s[3] == "invitations" && s[4] == "user" && call.Method == "POST")
                {
                    return Invite(information, (JObject)call.Body);
                }

                return null;
            }

            // v1/accounts/{accountId}/users[/{userId}[/roles[/{roleId}]]]
            if (s.Length >= 4 && s[0] == "v1" && s[1] == "accounts" && s[3] == "users" && TryGuid(s[2], out var accountId))
            {
                var users = Users(accountId);
                if (s.Length == 4 && call.Method == "GET")
                {
                    return Page(call, users);
                }

                if (s.Length < 5 || !TryGuid(s[4], out var userId) || users.All(u => (Guid?)u["Id"] != userId))
                {
                    return Answer.NotFound("User");
                }

                if (s.Length == 5 && call.Method == "PATCH")
                {
                    ChangeRoles(userId, (JObject)call.Body);
                    return Answer.Of(204);
                }

                if (s.Length == 6 && s[5] == "roles" && call.Method == "GET")
                {
                    var roles = Roles(userId).AsEnumerable();
                    if (call.Query.TryGetValue("businessId", out var b) && TryGuid(b, out var onlyBusiness))
                    {
                        roles = roles.Where(r => (Guid?)r["Business"]["Id"] == onlyBusiness);
                    }

                    return Page(call, roles.ToList());
                }

                if (s.Length == 7 && s[5] == "roles" && call.Method == "GET" && TryGuid(s[6], out var roleId))
                {
                    var role = Roles(userId).FirstOrDefault(r => (Guid?)r["Id"] == roleId);
                    return role == null ? Answer.NotFound("Role") : Answer.Of(200, role.DeepClone());
                }
            }

            return null;
        }

        private Answer Invite(JObject information, JObject invitation)
        {
            var business = (JObject)information["Business"];
            var accountId = Guid.Parse((string)business["AccountId"]);
            var email = (string)invitation["Email"];
            var users = Users(accountId);
            var user = users.FirstOrDefault(u => string.Equals((string)u["Email"], email, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                user = new JObject { ["Id"] = Guid.NewGuid(), ["Email"] = email };
                users.Add(user);
            }

            var roles = Roles((Guid)user["Id"]);
            foreach (var role in (invitation["Roles"] as JArray ?? new JArray()).OfType<JObject>())
            {
                roles.Add(Role(business, information, (string)role["ProductInstanceId"], (string)role["RoleId"]));
            }

            return Answer.Of(201, new JObject { ["Token"] = Guid.NewGuid() });
        }

        private void ChangeRoles(Guid userId, JObject change)
        {
            var roles = Roles(userId);
            foreach (var removed in (change["RolesRemoved"] as JArray ?? new JArray()).OfType<JObject>())
            {
                roles.RemoveAll(r => (string)r["Role"]["Id"] == (string)removed["RoleId"]
                                     && (removed["ProductInstanceId"].Type == JTokenType.Null || (string)r["ProductInstance"]["Id"] == (string)removed["ProductInstanceId"])
                                     && (removed["BusinessId"].Type == JTokenType.Null || (string)r["Business"]["Id"] == (string)removed["BusinessId"]));
            }

            foreach (var added in (change["RolesAdded"] as JArray ?? new JArray()).OfType<JObject>())
            {
                if (TryGuid((string)added["BusinessId"], out var businessId) && _businesses.TryGetValue(businessId, out var information))
                {
                    roles.Add(Role((JObject)information["Business"], information, (string)added["ProductInstanceId"], (string)added["RoleId"]));
                }
            }
        }

        private static JObject Role(JObject business, JObject information, string productInstanceId, string roleId)
        {
            var instance = (information["ProductInstances"] as JArray)?.OfType<JObject>().FirstOrDefault(p => (string)p["Id"] == productInstanceId);
            return new JObject
            {
                ["Id"] = Guid.NewGuid(),
                ["Business"] = new JObject { ["Id"] = business["Id"], ["Name"] = business["Name"] },
                ["ProductInstance"] = new JObject { ["Id"] = productInstanceId, ["Name"] = instance?["ProductCode"] },
                ["Role"] = new JObject { ["Id"] = roleId }
            };
        }

        private List<JObject> Users(Guid accountId)
        {
            if (!_accountUsers.TryGetValue(accountId, out var users))
            {
                users = new List<JObject>();
                _accountUsers[accountId] = users;
            }

            return users;
        }

        private List<JObject> Roles(Guid userId)
        {
            if (!_userRoles.TryGetValue(userId, out var roles))
            {
                roles = new List<JObject>();
                _userRoles[userId] = roles;
            }

            return roles;
        }
    }
}
