#pragma warning disable

namespace Employee.Self.Service
{
	/// <summary>
	/// The "$properties" of a file uploaded for one employee: the employee it belongs to.
	/// </summary>
	public class props : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("employee")]
		public global::Employee.Self.Service.employee employee { get; set; }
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
	/// The employee a file is for: their id on the service, name and e-mail address.
	/// </summary>
	public class employee : global::Rapid.IResponse, global::System.ComponentModel.DataAnnotations.IValidatableObject
	{
		[global::Newtonsoft.Json.JsonPropertyAttribute("id")]
		public string id { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("name")]
		public string name { get; set; }
		[global::Newtonsoft.Json.JsonPropertyAttribute("email")]
		public string email { get; set; }
		public global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.DataAnnotations.ValidationResult> Validate(global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
		{
			yield break;
		}
	}
}
