namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
	using System = global::System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.CodeDom.Compiler;
	using System.ComponentModel.DataAnnotations;
	using System.Text.Json.Serialization;
	using System.Text.Json;

#if ALL_GENERATED_MODELS
	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class Business
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Trading name of the business, the name under which a sole proprietor, a partnership, a corporation, or an legal entity does business or is commonly known.
		/// </summary>
		[JsonPropertyName("TradingName")]
		[StringLength(255)]
		public string TradingName { get; set; }
		/// <summary>
		/// Registerd Name is limited to 255 Chars, represents the name entered withing the ERM system during the signup process for a new customer.
		/// </summary>
		[JsonPropertyName("RegisteredName")]
		[StringLength(255)]
		public string RegisteredName { get; set; }
		/// <summary>
		/// The date on which the legal entity was created/registered by local authority. e.g. '2022-08-30'
		/// </summary>
		[JsonPropertyName("DateOfRegistration")]
		[JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DateOfRegistration { get; set; }
		/// <summary>
		/// The date on which the legal entity commenced trading. e.g. '2022-08-30'
		/// </summary>
		[JsonPropertyName("DateTradingCommenced")]
		[JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DateTradingCommenced { get; set; }
		/// <summary>
		/// The date on which the legal entity ceased to trading. e.g. '2022-08-30'
		/// </summary>
		[JsonPropertyName("DateTradingCeased")]
		[JsonConverter(typeof(DateFormatConverter))]
		public System.DateTimeOffset? DateTradingCeased { get; set; }
		[JsonPropertyName("FinancialYearEnd")]
		public FinancialYearEnd FinancialYearEnd { get; set; }

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static Business FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<Business>(data, options);
		}
	}
#endif

	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class Addresses
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Address Line 1, provides building name and street. e.g. '999 Loremipsum Rd'
		/// </summary>
		[JsonPropertyName("AddressLine1")]
		[StringLength(255)]
		public string AddressLine1 { get; set; }
		/// <summary>
		/// Address Line 2, provides additional address information e.g. 'Knightsbridge'
		/// </summary>
		[JsonPropertyName("AddressLine2")]
		[StringLength(255)]
		public string AddressLine2 { get; set; }
		/// <summary>
		/// The Province (or State/Region/County) where the business is located. For the UK this could be 'London' or may be hierachied by 'London/Greater London' to disambiguate for other global origanisations.
		/// </summary>
		[JsonPropertyName("Province")]
		[StringLength(255)]
		public string Province { get; set; }
		/// <summary>
		/// The city where the business is located. e.g. 'London'
		/// </summary>
		[JsonPropertyName("City")]
		[StringLength(255)]
		public string City { get; set; }
		/// <summary>
		/// The suburb where the business is located. e.g. 'Westminster'
		/// </summary>
		[JsonPropertyName("Suburb")]
		[StringLength(255)]
		public string Suburb { get; set; }
		/// <summary>
		/// The postcode/zipcode where the business is located. e.g. 'SW1A 1AA'
		/// </summary>
		[JsonPropertyName("PostCode")]
		[StringLength(20)]
		public string PostCode { get; set; }
		/// <summary>
		/// The 2-character sort code of the country where the business is located. e.g. 'UK'. This SHOULD primarily adhere to ISO3166 where the country is a member of the UN. Australia does not and has added 'AU (A)' to the address list. Other examples include: 'US' (United States), 'CA' (Canada)
		/// </summary>
		[JsonPropertyName("CountryCode")]
		[StringLength(2, MinimumLength = 2)]
		public string CountryCode { get; set; }
		/// <summary>
		/// Unique name of the address. e.g. 'MainRegisteredAddress'
		/// </summary>
		[JsonPropertyName("Name")]
		[StringLength(50)]
		public string Name { get; set; }
		[JsonPropertyName("AddressTypes")]
		[Required]
		[MinLength(1)]
		public ICollection<AddressTypes> AddressTypes { get; set; } = new Collection<AddressTypes>();
		[JsonPropertyName("Locale")]
		[Required]
		public Locale Locale { get; set; } = new Locale();

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static Addresses FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<Addresses>(data, options);
		}
	}

#if ALL_GENERATED_MODELS
	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class KeyDates
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Unique name/id of the key date. e.g. 'Employee-AP1-11-2019'
		/// </summary>
		[JsonPropertyName("Name")]
		[Required]
		[StringLength(50, MinimumLength = 1)]
		[RegularExpression(@"^[A-Za-z0-9._-]{1,50}$")]
		public string Name { get; set; }
		/// <summary>
		/// The keyDate in ISO 8601 format e.g. '2022-08-30'
		/// </summary>
		[JsonPropertyName("KeyDate")]
		[Required(AllowEmptyStrings = true)]
		public System.DateTimeOffset KeyDate { get; set; }
		/// <summary>
		/// Transaction state on the Key Date. Statuses are: Registered, Commenced, Ceased, Renewed, UnderInvestigation, TerminatedByAuthority. NOTE: If our system are aware of a value that is not yet supported by the API, we return it anyway so that no data is lost.
		/// </summary>
		[JsonPropertyName("State")]
		[Required(AllowEmptyStrings = true)]
		[JsonConverter(typeof(JsonStringEnumConverter))]
		public KeyDatesState State { get; set; }

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static KeyDates FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<KeyDates>(data, options);
		}
	}
#endif

	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class External
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// The ExternalID from, and matching, the source system (see below). This is often the ID the source system uses for the business.
		/// </summary>
		[JsonPropertyName("Id")]
		[Required]
		[StringLength(40, MinimumLength = 3)]
		public string Id { get; set; }
		/// <summary>
		/// Name of the source system that the business originally came from. e.g. the company name, or 'HMRC' for Imported Businesses legacy 'EORI' lookups.
		/// </summary>
		[JsonPropertyName("Source")]
		[Required]
		[StringLength(25, MinimumLength = 3)]
		public string Source { get; set; }

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static External FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<External>(data, options);
		}
	}

	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class NotificationTags
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Name of the key that can be used as a tag on a notification. e.g. 'OrganisationMigrationStatus'
		/// </summary>
		[JsonPropertyName("Key")]
		[Required]
		[StringLength(150, MinimumLength = 1)]
		public string Key { get; set; }
		/// <summary>
		/// Value of the key that can be used as a tag on a notification. e.g. 'Migrated'
		/// </summary>
		[JsonPropertyName("Value")]
		[StringLength(65535)]
		public string Value { get; set; }

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static NotificationTags FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<NotificationTags>(data, options);
		}
	}
}
