/*
 * Single-member enum; All is its only value and the zero default.
 */
namespace ED.UI
{
    public enum NofiltersEnum
    {
        All = 0
    }
}
