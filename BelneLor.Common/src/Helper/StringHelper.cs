using System;

using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Helper
{
	#region Class StringHelper
	public class StringHelper
	{
		#region Constructors
		private StringHelper()
		{
		}
		#endregion

		#region ToPlural
		/// <summary>
		/// Changes literals endings into plural equivalent.
		/// May be changed to a more exhausted dictionary or matching mechanism.
		/// </summary>
		public static string ToPlural( string text )
		{
			// An empty string throws here, and so does a null one. Only a trailing y is handled,
			// so "day" becomes "daies".
			if( char.ToLower( text[ text.Length - 1] ) == 'y' )
			{
				return text.Substring( 0, text.Length - 1 ) + "ies";
			}
			return text + "s";
		}
		#endregion

		#region IsEmpty
		/// <summary>
		/// Returns true if the string is empty or null
		/// </summary>
		public static bool IsEmpty( string text )
		{
			return text == null || text == string.Empty;
		}
		#endregion

		#region ApplyFillType
		/// <summary>
		/// Applies fill type to string based on setting for maxLength and fillType
		/// </summary>
		/// <param name="text">text to be manipulated</param>
		/// <param name="maxLength">max length of the returned string</param>
		/// <param name="fillType">the type of fill to be applied to the text</param>
		/// <returns>text with fillType applied</returns>
		public static string ApplyFillType ( string text , int maxLength ,FillType fillType)
		{
			switch (fillType) 
			{
				case FillType.LeadingSpaces:
					// With a maxLength of zero or less, padding is skipped. A text already longer
					// than maxLength is returned unchanged, not cut.
					if ( maxLength > 0 )
										text = text.PadLeft (maxLength);		
					break;
				case FillType.LeadingZeros:
					if ( maxLength > 0 )
						text = text.PadLeft (maxLength,'0');
					break;
				case FillType.TrailingSpaces:
					if ( maxLength > 0 )
						text = text.PadRight (maxLength);
					break;
				default:
					// Any other fill type only trims trailing white space, and maxLength is
					// ignored.
					text = text.TrimEnd (null);
					break;
			}
			return text;
		}
		#endregion
	}
	#endregion
}
