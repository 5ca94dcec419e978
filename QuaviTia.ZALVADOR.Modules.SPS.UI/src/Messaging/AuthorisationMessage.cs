namespace SPS.UI.Messaging
{
    /// <summary>
    /// The user is not (or no longer) authorised with the payments service, or cancelled.
    /// </summary>
    public enum AuthorisationMessageEnum
    {
        UserNotAuthorised,
        Cancel
    }

    /// <summary>
    /// Tells the payments screens about the user's authorisation with the payments service.
    /// </summary>
    public class AuthorisationMessage
    {
        public AuthorisationMessage(AuthorisationMessageEnum messageId)
        {
            MessageId = messageId;
        }

        public AuthorisationMessageEnum MessageId { get; }
    }
}
