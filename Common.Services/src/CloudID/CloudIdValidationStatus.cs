namespace Common.Services.CloudID
{
    using Interfaces.CloudId;

    /// <summary>
    /// The sign-in outcomes under the names that a token check compares a response's status with.
    /// </summary>
    public static class CloudIdValidationStatus
    {
        public const CloudIdStatus Valid = CloudIdStatus.Succeeded;
    }
}
