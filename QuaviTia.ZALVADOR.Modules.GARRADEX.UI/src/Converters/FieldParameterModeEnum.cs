/*
 * Names three field properties: read-only state, not-applicable state and maximum length.
 */
namespace GARRADEX.UI.Converters
{
    public enum FieldParameterModeEnum
    {
        IsReadOnly,
        IsNotApplicable,
        MaxLength
    }
}
