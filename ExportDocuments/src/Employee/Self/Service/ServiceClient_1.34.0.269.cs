#pragma warning disable

using System = global::System;

namespace Employee.Self.Service
{
	/// <summary>
	/// Item shape used inside every list response: an identifier under the JSON key "$uuid", a
	/// free-form "$properties" value, and created and updated values. Folders and files in a
	/// listing therefore arrive with these same four fields.
	/// </summary>
	public class Entity : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		/// <summary>
		/// The attribute maps the JSON key "$uuid" to this property; without it Newtonsoft would
		/// look for a key spelled "uuid".
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("$uuid")]
		public string uuid { get; set; }
		/// <summary>
		/// Declared as object, so Newtonsoft keeps whatever JSON arrives here as a JToken tree, a
		/// JObject for a JSON object, instead of a typed model.
		/// </summary>
		[global::Newtonsoft.Json.JsonPropertyAttribute("$properties")]
		public object properties { get; set; }
		/// <summary>
		/// No JsonProperty attribute, so the property name itself is the key. The value stays a
		/// string and nothing here parses it, so any date format the server sends passes through
		/// unchanged.
		/// </summary>
		public string created { get; set; }
		public string updated { get; set; }
		/// <summary>
		/// Yields at most one result: none when uuid is null, and one failure when it holds a
		/// character outside the pattern's set. Being an iterator, it runs nothing until the caller
		/// enumerates the sequence.
		/// </summary>
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			if (this.uuid != null)
			{
				// The pattern accepts one or more letters, digits, spaces, plus signs, slashes,
				// equals signs, dots or hyphens. For example, "abc-123" passes, "a_b" fails on the
				// underscore, and an empty string fails because + needs at least one character.
				// The Regex is built anew on each call.
				var uuidPattern = new global::System.Text.RegularExpressions.Regex("^[a-zA-Z0-9 +/=.-]+$", global::System.Text.RegularExpressions.RegexOptions.CultureInvariant);
				if (!uuidPattern.Match(this.uuid.ToString()).Success)
				{
					// The message embeds the pattern text through the Regex's ToString. The
					// member-names array holds both the JSON key "$uuid" and the rejected value
					// itself, so a reader of MemberNames sees the value as the second entry.
					yield return new global::System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for $uuid, must match a pattern of " + uuidPattern, new[] { "$uuid", this.uuid.ToString() });
				}
			}
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Page of Entity items read from the JSON key "$resources"; the list requests below hand it to
	/// their typed OK handlers.
	/// </summary>
	public class EntityCollection : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("$resources")]
		public global::Employee.Self.Service.Entity[] resources { get; set; }
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			// A null or absent $resources array yields no results. The elements are not
			// null-checked, so each entry must be a non-null Entity, or enumerating this method
			// throws a NullReferenceException.
			if (this.resources != null)
			{
				for (int i1 = 0; i1 < this.resources.Length; i1++)
				{
					// Forwards each item's results in array order and passes the same
					// ValidationContext to every item. Two items with bad uuids therefore produce
					// two results, index 0's first.
					foreach (var value in this.resources[i1].Validate(validationContext))
					{
						yield return value;
					}
				} 
			}
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Has no members, so any keys in a group body are dropped when it is deserialised, and
	/// Validate never yields anything. It is both the POST body and the typed OK or Created body
	/// for groups.
	/// </summary>
	public class Group : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Memberless like Group: it is the body of the folder POST and the typed OK body for single
	/// folders, so no folder fields survive deserialisation.
	/// </summary>
	public class Folder : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Metadata body for the group drive POST: name, description, mimeType and size under their own
	/// JSON keys, plus a free-form "$properties" value. Because size is an int, a JSON number above
	/// 2,147,483,647 cannot be read into it, and an absent size leaves 0.
	/// </summary>
	public class File : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("name")]
		public string name { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("description")]
		public string description { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("mimeType")]
		public string mimeType { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("size")]
		public int size { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("$properties")]
		public object properties { get; set; }
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Typed Created body of the group drive POST, holding the new item's "$uuid" and four URL
	/// strings. Validate checks none of them, so any key missing from the JSON leaves its property
	/// null.
	/// </summary>
	public class UploadResponse : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("$uuid")]
		public string uuid { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("uploadUrl")]
		public string uploadUrl { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("uploadCompleteUrl")]
		public string uploadCompleteUrl { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("trackingUrl")]
		public string trackingUrl { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("cancelUploadUrl")]
		public string cancelUploadUrl { get; set; }
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Memberless model whose Validate never yields anything.
	/// </summary>
	public class CompleteUploadResponse : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}

#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// Builds a POST to the company's groups collection. The Group body has no members, so it
	/// serialises with no fields, and the typed Created handler receives a
	/// RapidResponse&lt;Group&gt;.
	/// </summary>
	public class PostOrganisationsCompaniesGroups : global::Rapid.Request
	{
		public PostOrganisationsCompaniesGroups(global::Rapid.BaseApi api)
		{
			// The {organisationId} and {companyId} placeholders stay in the template until
			// WithOrganisationId and WithCompanyId add UrlSegment parameters with the same names.
			// RestSharp swaps those into the path when it builds the URI.
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups", global::RestSharp.Method.POST, "Employee.Self.Service");
		}
		public PostOrganisationsCompaniesGroups WithBody(global::Employee.Self.Service.Group body)
		{
			// RequestFormat must be set before AddBody, because RestSharp chooses the serializer
			// from the format at the moment AddBody runs. Swapping the two lines would serialise
			// the body in the default XML format.
			this.RestRequest.RequestFormat = global::RestSharp.DataFormat.Json;
			this.RestRequest.AddBody(body);
			return this;
		}
		public PostOrganisationsCompaniesGroups WithOrganisationId(string organisationId)
		{
			// A UrlSegment parameter replaces the {name} placeholder in the path instead of going
			// into the query. The name must match the template exactly, including case.
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroups WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		/// <summary>
		/// Registers for status Created with Group as the type argument, so the handler is given a
		/// RapidResponse&lt;Group&gt;. The overload below registers for the same status without a
		/// type.
		/// </summary>
		public PostOrganisationsCompaniesGroups OnCreated(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.Group>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.Group>(global::Rapid.Status.Created, action);
			return this;
		}
		public PostOrganisationsCompaniesGroups OnCreated(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.Created, action);
			return this;
		}
		/// <summary>
		/// The connection-error handler gets a RapidResponse&lt;ConnectionError&gt; and is
		/// registered without any status code.
		/// </summary>
		public PostOrganisationsCompaniesGroups OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		/// <summary>
		/// Hands RegisterResponse only the action, with no status, unlike the status-keyed On…
		/// methods in this class.
		/// </summary>
		public PostOrganisationsCompaniesGroups OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET listing of the company's groups, optionally paged by startIndex and count. The typed OK
	/// handler receives an EntityCollection.
	/// </summary>
	public class GetOrganisationsCompaniesGroups : global::Rapid.Request
	{
		public GetOrganisationsCompaniesGroups(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesGroups WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroups WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroups WithStartIndex(string startIndex)
		{
			// On a GET, RestSharp puts GetOrPost parameters in the query string, so
			// WithStartIndex("20").WithCount("10") appends ?startIndex=20&count=10 to the path.
			// Both values are strings that nothing here checks, so non-numeric text is sent as
			// given.
			this.RestRequest.AddParameter("startIndex", startIndex, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesGroups WithCount(string count)
		{
			this.RestRequest.AddParameter("count", count, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		/// <summary>
		/// The body is typed as EntityCollection; calling its Validate checks each listed item's
		/// $uuid against the Entity pattern.
		/// </summary>
		public GetOrganisationsCompaniesGroups OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.EntityCollection>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.EntityCollection>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroups OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroups OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesGroups OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET of one group, addressed by the extra {groupId} segment. Unlike the list request, it
	/// takes no paging values, and its typed OK handler receives a Group.
	/// </summary>
	public class GetOrganisationsCompaniesGroupsPrev : global::Rapid.Request
	{
		public GetOrganisationsCompaniesGroupsPrev(global::Rapid.BaseApi api)
		{
			// Same template as the DELETE class that follows; only the verb passed to Initialise
			// differs.
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesGroupsPrev WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev WithGroupId(string groupId)
		{
			// groupId fills the third braced placeholder; if this method is never called,
			// RestSharp has nothing to swap in and the literal {groupId} stays in the path.
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.Group>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.Group>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsPrev OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// DELETE of one group; this class has no typed handler and no Group body.
	/// </summary>
	public class DeleteOrganisationsCompaniesGroups : global::Rapid.Request
	{
		public DeleteOrganisationsCompaniesGroups(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}", global::RestSharp.Method.DELETE, "Employee.Self.Service");
		}
		public DeleteOrganisationsCompaniesGroups WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroups WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroups WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		/// <summary>
		/// Registers for NoContent without a type argument, so the handler receives a plain
		/// RapidResponse. No other status has a status-keyed handler in this class.
		/// </summary>
		public DeleteOrganisationsCompaniesGroups OnNoContent(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.NoContent, action);
			return this;
		}
		public DeleteOrganisationsCompaniesGroups OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public DeleteOrganisationsCompaniesGroups OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// POST to the literal $folders segment under a parent folder path in a group drive. The body
	/// is a memberless Folder, and success is registered as OK.
	/// </summary>
	public class PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders : global::Rapid.Request
	{
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders(global::Rapid.BaseApi api)
		{
			// The template mixes two placeholder styles: {organisationId}, {companyId} and
			// {groupId} in braces, and :parentFolderPath with a colon prefix. $folders is fixed
			// text.
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/$folders", global::RestSharp.Method.POST, "Employee.Self.Service");
		}
		/// <summary>
		/// The format is set before AddBody for the same serializer reason as in the group POST;
		/// Folder has no members, so the body carries no fields.
		/// </summary>
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithBody(global::Employee.Self.Service.Folder body)
		{
			this.RestRequest.RequestFormat = global::RestSharp.DataFormat.Json;
			this.RestRequest.AddBody(body);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithParentFolderPath(string parentFolderPath)
		{
			// The parameter name keeps its colon so that it matches the template token
			// ":parentFolderPath" character for character.
			this.RestRequest.AddParameter(":parentFolderPath", parentFolderPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		/// <summary>
		/// This POST's success handler is keyed to OK, not Created as in the group POST, so a
		/// Created reply does not reach this status-keyed handler.
		/// </summary>
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.Folder>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.Folder>(global::Rapid.Status.OK, action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET listing of the folders under a parent path in a group drive, paged by startIndex and
	/// count. The typed OK body is an EntityCollection.
	/// </summary>
	public class GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders : global::Rapid.Request
	{
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders(global::Rapid.BaseApi api)
		{
			// Same template as the folder POST above; the two differ in verb, in paging support
			// and in the type of the OK body.
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/$folders", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithStartIndex(string startIndex)
		{
			this.RestRequest.AddParameter("startIndex", startIndex, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders WithCount(string count)
		{
			this.RestRequest.AddParameter("count", count, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.EntityCollection>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.EntityCollection>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFolders OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET of one named subfolder, addressed by the parent path plus :subFolderName after $folders.
	/// The typed OK handler receives a memberless Folder, so no folder fields survive.
	/// </summary>
	public class GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername : global::Rapid.Request
	{
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/$folders/:subFolderName", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithParentFolderPath(string parentFolderPath)
		{
			this.RestRequest.AddParameter(":parentFolderPath", parentFolderPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithSubFolderName(string subFolderName)
		{
			// :subFolderName keeps its colon prefix so it matches the template token text, just as
			// :parentFolderPath does.
			this.RestRequest.AddParameter(":subFolderName", subFolderName, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.Folder>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.Folder>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// DELETE on the same subfolder route as the GET above; it offers only NoContent,
	/// connection-error and catch-all handlers.
	/// </summary>
	public class DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername : global::Rapid.Request
	{
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath/$folders/:subFolderName", global::RestSharp.Method.DELETE, "Employee.Self.Service");
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		/// <summary>
		/// The method names differ from the GET's (WithParentPath, WithSubFolder), but they
		/// register the same parameter names, so both classes fill the route identically.
		/// </summary>
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithParentPath(string parentPath)
		{
			this.RestRequest.AddParameter(":parentFolderPath", parentPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername WithSubFolder(string subFolder)
		{
			this.RestRequest.AddParameter(":subFolderName", subFolder, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnNoContent(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.NoContent, action);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public DeleteOrganisationsCompaniesGroupsDriveParentfolderpathFoldersSubfoldername OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET listing of an employee's drive under a parent path, addressed by {employeeId} instead of
	/// {groupId}. It is the only request here under /employees, and it pages and returns an
	/// EntityCollection like the group listings.
	/// </summary>
	public class GetOrganisationsCompaniesEmployeesDriveParentfolderpath : global::Rapid.Request
	{
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/employees/{employeeId}/drive/:parentFolderPath", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithEmployeeId(string employeeId)
		{
			this.RestRequest.AddParameter("employeeId", employeeId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithParentFolderPath(string parentFolderPath)
		{
			this.RestRequest.AddParameter(":parentFolderPath", parentFolderPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithStartIndex(string startIndex)
		{
			this.RestRequest.AddParameter("startIndex", startIndex, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath WithCount(string count)
		{
			this.RestRequest.AddParameter("count", count, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.EntityCollection>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.EntityCollection>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesEmployeesDriveParentfolderpath OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// POST to a group drive with a File metadata body and an Authorization header. The typed
	/// Created handler receives an UploadResponse.
	/// </summary>
	public class PostOrganisationsCompaniesGroupsDriveParentfolderpath : global::Rapid.Request
	{
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive", global::RestSharp.Method.POST, "Employee.Self.Service");
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithBody(global::Employee.Self.Service.File body)
		{
			// The whole File object becomes the JSON body, so an unset size goes out as 0 rather
			// than being left out.
			this.RestRequest.RequestFormat = global::RestSharp.DataFormat.Json;
			this.RestRequest.AddBody(body);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithAuthorization(string Authorization)
		{
			// Adds an HTTP header named Authorization carrying the string unchanged. No other
			// request in this file adds a header itself.
			this.RestRequest.AddParameter("Authorization", Authorization, global::RestSharp.ParameterType.HttpHeader);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithParentFolderPath(string parentFolderPath)
		{
			this.RestRequest.AddParameter(":parentFolderPath", parentFolderPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath WithFileName(string fileName)
		{
			this.RestRequest.AddParameter(":fileName", fileName, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		/// <summary>
		/// Registered for Created. The UploadResponse's uuid and URL fields arrive as plain strings
		/// that its Validate never checks.
		/// </summary>
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath OnCreated(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.UploadResponse>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.UploadResponse>(global::Rapid.Status.Created, action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath OnCreated(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.Created, action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public PostOrganisationsCompaniesGroupsDriveParentfolderpath OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
	/// <summary>
	/// GET listing of a group drive's contents under a parent path, paged by startIndex and count.
	/// It has the same shape as the employee drive listing, with groupId in place of employeeId.
	/// </summary>
	public class GetOrganisationsCompaniesGroupsDriveParentfolderpath : global::Rapid.Request
	{
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath(global::Rapid.BaseApi api)
		{
			this.Initialise(api, "/organisations/{organisationId}/companies/{companyId}/groups/{groupId}/drive/:parentFolderPath", global::RestSharp.Method.GET, "Employee.Self.Service");
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithOrganisationId(string organisationId)
		{
			this.RestRequest.AddParameter("organisationId", organisationId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithCompanyId(string companyId)
		{
			this.RestRequest.AddParameter("companyId", companyId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithGroupId(string groupId)
		{
			this.RestRequest.AddParameter("groupId", groupId, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithParentFolderPath(string parentFolderPath)
		{
			this.RestRequest.AddParameter(":parentFolderPath", parentFolderPath, global::RestSharp.ParameterType.UrlSegment);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithStartIndex(string startIndex)
		{
			this.RestRequest.AddParameter("startIndex", startIndex, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath WithCount(string count)
		{
			this.RestRequest.AddParameter("count", count, global::RestSharp.ParameterType.GetOrPost);
			return this;
		}
		/// <summary>
		/// Items come back as Entity records, so every entry in the listing shares one shape:
		/// $uuid, $properties, created and updated.
		/// </summary>
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath OnOK(global::System.Action<global::Rapid.RapidResponse<global::Employee.Self.Service.EntityCollection>> action)
		{
			this.RegisterResponse<global::Employee.Self.Service.EntityCollection>(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath OnOK(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterUntypedResponse(global::Rapid.Status.OK, action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath OnConnectionError(global::System.Action<global::Rapid.RapidResponse<global::Rapid.ConnectionError>> action)
		{
			this.RegisterConnectionError(action);
			return this;
		}
		public GetOrganisationsCompaniesGroupsDriveParentfolderpath OnAny(global::System.Action<global::Rapid.RapidResponse> action)
		{
			this.RegisterResponse(action);
			return this;
		}
	}
}
