using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.AppServices.Providers.Json
{
	/// <summary>
	/// Response class containing validation, provider validation,
	/// pension scheme and summary information following an import
	/// </summary>
	public class JsonImport
	{
		/// <summary>
		/// Validation results containing error and warning strings
		/// </summary>
		[JsonProperty("_validationResults")]
		public List<ValidationResponse> validationResults { get; set; }

		/// <summary>
		/// Provider validation results containing error and warning strings
		/// </summary>
		[JsonProperty("_providerValidationResults")]
		public List<SubmissionProviderValidationResponse> providerValidationResults { get; set; }

		/// <summary>
		/// List of pension schemes
		/// </summary>
		[JsonProperty("pensionSchemes")]
		public List<PensionSchemes> pensionSchemes { get; set; }

		/// <summary>
		/// List of import summary information return by the pension provider in the response
		/// </summary>
		[JsonProperty("summaries")]
		public List<ImportSummary> summaries { get; set; }
	}

	/// <summary>
	/// A pension scheme as returned in an import result.
	/// </summary>
	public class PensionSchemes
	{
		[JsonProperty("AdditionalData")]
		public Dictionary<string, object> AdditionalData { get; set; }

		[JsonProperty("uuid")]
		public string uuid { get; set; }

		/// <summary>
		/// The description goes through StringLimitConverter when it is read or written.
		/// </summary>
		[JsonProperty("description")]
		[JsonConverter(typeof(StringLimitConverter))]
		public string description { get; set; }

		[JsonProperty("ref")]
		public string reference { get; set; }

		/// <summary>
		/// The type is carried as the enum member name rather than its number.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public SDK.DomainServices.Interfaces.PensionTypes type { get; set; }

		[JsonProperty("employeeContribution")]
		public double employeeContribution { get; set; }

		[JsonProperty("employerContribution")]
		public double employerContribution { get; set; }

		[JsonProperty("salarySacrifice")]
		public bool salarySacrifice { get; set; }
	}


	/// <summary>
	/// One imported employee record with its own validation results.
	/// </summary>
	public class ImportSummary : IJson
	{
		[JsonProperty("AdditionalData")]
		public Dictionary<string, object> AdditionalData { get; set; }

		[JsonProperty("PayrollId")]
		public string PayrollId { get; set; }

		/// <summary>
		/// A non-nullable DateTime, so a missing date deserializes as DateTime.MinValue rather than
		/// null.
		/// </summary>
		[JsonProperty("DateOfBirth")]
		public DateTime DateOfBirth { get; set; }

		[JsonProperty("EmployerReference")]
		public string EmployerReference { get; set; }

		[JsonProperty("Forename")]
		public string Forename { get; set; }

		[JsonProperty("ImportType")]
		public string ImportType { get; set; }

		[JsonProperty("NINumber")]
		public string NINumber { get; set; }

		[JsonProperty("Surname")]
		public string Surname { get; set; }

		/// <summary>
		/// Holds scheme identifiers as strings, unlike JsonImport.pensionSchemes which holds full
		/// scheme objects.
		/// </summary>
		[JsonProperty("pensionSchemes")]
		public string[] PensionSchemes { get; set; }

		[JsonProperty("EnrolmentType")]
		public int EnrolmentType { get; set; }

		[JsonProperty("_fileName")]
		public string Filename { get; set; }

		/// <summary>
		/// Contains provider-specific validation results for the record
		/// </summary>
		[JsonProperty("_providerValidationResults")]
		public List<SubmissionProviderValidationResponse> ProviderValidationResults { get; set; }

		/// <summary>
		/// Contains AEC validation results for the record
		/// </summary>
		[JsonProperty("_validationResults")]
		public List<ValidationResponse> ValidationResults { get; set; }

		/// <summary>
		/// Also non-nullable, so an absent effective date reads as DateTime.MinValue.
		/// </summary>
		[JsonProperty("effectiveDate")]
		public DateTime EffectiveDate { get; set; }

		[JsonProperty("ProvidersReference")]
		public string ProvidersReference { get; set; }
	}
}
