/*
 * Enumerates padding choices: none, leading spaces, leading zeros or trailing spaces.
 */
namespace BelneLor.Common.Helper
{
	public enum FillType
	{
		None,
		LeadingSpaces,
		LeadingZeros,
		TrailingSpaces
	}
}
