/*
 * Hides all but the last few characters of a string behind asterisks, keeping its original length.
 */
namespace Sage.IntegratedPayments.Model.Model.Service
{
    public static class Masking
    {
        public const char DefaultMaskCharacter = '*';

        public static string MaskStartOfString(this string value, int numberToKeep)
        {
            var lengthToMask = value.Length - numberToKeep;

            if (lengthToMask <= 0)
            {
                return value;
            }

            // Keeping 2 of "123456" masks 4: Substring gives "56", which is padded back to
            // "****56".
            return value.Substring(lengthToMask)
                .PadLeft(value.Length, Masking.DefaultMaskCharacter);
        }
    }
}
