namespace Common.Services.Interfaces.CloudId
{
    public enum CloudIdStatus
    {
        /// <summary>
        /// No explicit values, so reordering members changes their stored numbers.
        /// </summary>
        Succeeded,
        Failed,
        UserCancelled,
        Cancelled,
        Exception
    }
}
