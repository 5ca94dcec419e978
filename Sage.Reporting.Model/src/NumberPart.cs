namespace Sage.Reporting.Model
{
	/// <summary>
	/// Which part of a number a numeric variable shows: all of it, its whole thousands or its
	/// decimal digits (as on forms that box pounds and pence apart).
	/// </summary>
	public enum NumberPart
	{
		Unset,
		Whole,
		Decimals
	}
}
