using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace SDK.DataProvision
{
	public class RegexUtilities
	{
		private bool invalid;

		public bool IsValidEmail( string strIn )
		{
			// Reset on each call, because DomainMapper sets this flag as a side effect. One
			// instance therefore should not be used by several threads at once.
			invalid = false;

			if ( string.IsNullOrEmpty( strIn ) )
				return false;

			// Use IdnMapping class to convert Unicode domain names. 
			strIn = Regex.Replace( strIn, @"(@)(.+)$", DomainMapper );
			// Set when the domain cannot be converted to ASCII; the address is rejected without
			// running the format check.
			if ( invalid )
				return false;

			// Return true if strIn is in valid e-mail format. 
			return Regex.IsMatch( strIn,
				   @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
				   @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$",
				   RegexOptions.IgnoreCase );
		}

		private string DomainMapper( Match match )
		{
			// IdnMapping class with default property values.
			IdnMapping idn = new IdnMapping();

			// Group 2 is the text after the first '@'; group 1 is the '@' itself.
			string domainName = match.Groups[ 2 ].Value;
			try
			{
				domainName = idn.GetAscii( domainName );
			}
			catch ( ArgumentException )
			{
				invalid = true;
			}
			return match.Groups[ 1 ].Value + domainName;
		}
	}
}
