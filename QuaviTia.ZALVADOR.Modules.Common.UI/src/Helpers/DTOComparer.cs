using SDK.API.Interfaces;

namespace Common.UI.Helpers
{
    public static class DTOComparer
    {
        /// <summary>Whether two DTOs are the same record: both null, or with equal identifiers.</summary>
        public static bool AreSame(IDTO first, IDTO second)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            return ReferenceEquals(first, second)
                || (first.UID != null && second.UID != null && first.UID.Value == second.UID.Value && first.UID.Type == second.UID.Type);
        }
    }
}
