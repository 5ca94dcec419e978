namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.AccessControl
{
    /// <summary>
    /// Gets or sets the source of the policy.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Source
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Policy")]
        Policy = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Role")]
        Role = 1,
    }
}
