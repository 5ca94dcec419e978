/*
 * Single-member enum; SetEmail is its only value and the zero default.
 */
namespace ED.UI
{
    public enum SetEmailMessageEnum
    {
        SetEmail = 0
    }
}
