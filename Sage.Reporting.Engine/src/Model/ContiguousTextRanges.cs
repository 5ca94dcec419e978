using System.Collections.Generic;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// Turns a text's formatting runs, which may overlap or leave gaps, into runs that cover each
	/// character of the text exactly once, so the text can be drawn run by run.
	/// </summary>
	public class ContiguousTextRanges
	{
		/// <summary>
		/// Splits the text into contiguous runs, keyed by their start. Each character takes the
		/// formatting of the last run given that covers it, laid over <paramref name="style"/>;
		/// characters no run covers take <paramref name="style"/> alone. Runs of no length or
		/// outside the text are left out.
		/// </summary>
		public SortedDictionary<int, ITextFormatting> JoinTextIntoDictionary(ITextAttributes attributes, ITextStyle style)
		{
			var result = new SortedDictionary<int, ITextFormatting>();
			var length = attributes.Text == null ? 0 : attributes.Text.Length;

			// For each character, the index of the run that formats it (-1: none).
			var owners = new int[length];
			for (var index = 0; index < length; index++)
			{
				owners[index] = -1;
			}

			for (var run = 0; run < attributes.Attributes.Count; run++)
			{
				var range = attributes.Attributes[run];
				if (range.Length <= 0 || range.Start < 0 || range.Start >= length)
				{
					continue;
				}

				var end = System.Math.Min(range.Start + range.Length, length);
				for (var index = range.Start; index < end; index++)
				{
					owners[index] = run;
				}
			}

			var start = 0;
			while (start < length)
			{
				var owner = owners[start];
				var end = start + 1;
				while (end < length && owners[end] == owner)
				{
					end++;
				}

				result.Add(start, new TextFormatting
				{
					Start = start,
					Length = end - start,
					TextStyle = TextStyle.Combine(style, owner == -1 ? null : attributes.Attributes[owner].TextStyle)
				});
				start = end;
			}

			return result;
		}
	}
}
