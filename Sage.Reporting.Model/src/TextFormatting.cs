using System.Collections.Generic;
using System.Drawing;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// A run of characters in a text, from Start for Length characters.
	/// </summary>
	public interface ITextRange
	{
		int Start { get; set; }

		int Length { get; set; }
	}

	/// <summary>
	/// A run of characters and the style it is drawn in.
	/// </summary>
	public interface ITextFormatting : ITextRange
	{
		ITextStyle TextStyle { get; set; }
	}

	/// <summary>
	/// A style for text. A size left unset (null) is taken from the style the text is laid over.
	/// </summary>
	public interface ITextStyle
	{
		float? Size { get; set; }

		Font Font { get; }
	}

	/// <summary>
	/// A text with the formatting given to runs of it; where runs overlap the later one wins.
	/// </summary>
	public interface ITextAttributes
	{
		string Text { get; set; }

		IList<ITextFormatting> Attributes { get; }
	}
}
