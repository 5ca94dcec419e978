namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

/// <summary>
/// Bank account details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous78 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Name")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
    public string Name { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BranchCode")]
    [System.ComponentModel.DataAnnotations.StringLength(20)]
    public string BranchCode { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("AccountNumber")]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    public string AccountNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Iban")]
    [System.ComponentModel.DataAnnotations.StringLength(39)]
    public string Iban { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BicSwift")]
    [System.ComponentModel.DataAnnotations.StringLength(11)]
    public string BicSwift { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous78 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous78>(data, options);
    }
}

/// <summary>
/// Success
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class V1GetBankAccountsResponseModel 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Name")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
    public string Name { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BranchCode")]
    [System.ComponentModel.DataAnnotations.StringLength(20)]
    public string BranchCode { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("AccountNumber")]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    public string AccountNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Iban")]
    [System.ComponentModel.DataAnnotations.StringLength(39)]
    public string Iban { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BicSwift")]
    [System.ComponentModel.DataAnnotations.StringLength(11)]
    public string BicSwift { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string CreatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string UpdatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
    public long? DeletedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string DeletedBy { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static V1GetBankAccountsResponseModel FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<V1GetBankAccountsResponseModel>(data, options);
    }
}

/// <summary>
/// Patched bank account details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous80 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Name")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
    public string Name { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BranchCode")]
    [System.ComponentModel.DataAnnotations.StringLength(20)]
    public string BranchCode { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("AccountNumber")]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    public string AccountNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Iban")]
    [System.ComponentModel.DataAnnotations.StringLength(39)]
    public string Iban { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BicSwift")]
    [System.ComponentModel.DataAnnotations.StringLength(11)]
    public string BicSwift { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string CreatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string UpdatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
    public long? DeletedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string DeletedBy { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous80 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous80>(data, options);
    }
}

#if ALL_GENERATED_MODELS
/// <summary>
/// Client registration number configuration details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous81 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
    public string RegistrationNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumberType")]
    [System.ComponentModel.DataAnnotations.Required]
    public RegistrationNumberType5 RegistrationNumberType { get; set; } = new RegistrationNumberType5();
    
    [System.Text.Json.Serialization.JsonPropertyName("Verified")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
    public Verified Verified { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous81 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous81>(data, options);
    }
}

/// <summary>
/// Success
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class V1GetClientRegistrationNumberResponseModel 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
    public string RegistrationNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumberType")]
    [System.ComponentModel.DataAnnotations.Required]
    public RegistrationNumberType5 RegistrationNumberType { get; set; } = new RegistrationNumberType5();
    
    [System.Text.Json.Serialization.JsonPropertyName("Verified")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
    public V1GetClientRegistrationNumberResponseModelVerified Verified { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string CreatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string UpdatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
    public long? DeletedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string DeletedBy { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static V1GetClientRegistrationNumberResponseModel FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<V1GetClientRegistrationNumberResponseModel>(data, options);
    }
}

/// <summary>
/// Patched client registration number configuration details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous83 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
    public string RegistrationNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumberType")]
    [System.ComponentModel.DataAnnotations.Required]
    public RegistrationNumberType5 RegistrationNumberType { get; set; } = new RegistrationNumberType5();
    
    [System.Text.Json.Serialization.JsonPropertyName("Verified")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
    public Verified2 Verified { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    public long CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string CreatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public long? UpdatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string UpdatedBy { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
    public long? DeletedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
    [System.ComponentModel.DataAnnotations.StringLength(128)]
    public string DeletedBy { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous83 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous83>(data, options);
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous86 
{
    [System.Text.Json.Serialization.JsonPropertyName("Client")]
    [System.ComponentModel.DataAnnotations.Required]
    public Client3 Client { get; set; } = new Client3();
    
    [System.Text.Json.Serialization.JsonPropertyName("Products")]
    [System.ComponentModel.DataAnnotations.Required]
    public System.Collections.Generic.ICollection<Products> Products { get; set; } = new System.Collections.ObjectModel.Collection<Products>();
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous86 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous86>(data, options);
    }
}

/// <summary>
/// Patched product details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous88 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Name")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
    [System.ComponentModel.DataAnnotations.RegularExpression("^[A-Za-z0-9._-]{1,50}$")]
    public string Name { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("KeyDate")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.DateTimeOffset KeyDate { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("State")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
    public State2 State { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.DateTimeOffset CreatedAt { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
    public System.DateTimeOffset? UpdatedAt { get; set; }
    

    [System.Text.Json.Serialization.JsonExtensionData]
    public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
    {
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous88 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous88>(data, options);
    }
}
#endif
