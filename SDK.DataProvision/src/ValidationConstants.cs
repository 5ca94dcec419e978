/*
 * Length limit and pattern for NiNumber checks; the pattern has no end anchor.
 */
namespace SDK.DataProvision
{
    public static class ValidationConstants
    {
        public const int NiNumberMaxLength = 9;

        public const string NiNumberRegex = @"^[A-Z]{2}(\d){6}[A-D]";
    }
}
