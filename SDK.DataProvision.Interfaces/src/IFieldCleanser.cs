/*
 * Cleans single string values against a valid-character pattern, an invalid-character list or
 * whitespace, returning the cleaned string; DataValidator points Results at the collection of its
 * current call.
 */
namespace SDK.DataProvision.Interfaces
{

    public interface IFieldCleanser
    {
        IValidationResults Results { get; set; }
        string Cleanse(string validCharacterPattern, string data, string name, string code, string location, bool cleanseMultipleSpaces = false);
        string Cleanse(char[] invalidCharacters, string data, string name, string code, string location, bool cleanseMultipleSpaces = false);
        string CleanseWhiteSpace(string data, string name, string code, string location);
    }
}
