/*
 * Formats sizes and durations for display through the Windows shlwapi functions, each writing into
 * a 256-character buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class StringHelper
	{
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr StrFormatByteSizeW(long qdw, StringBuilder pszBuf, uint uiBufSize);

		[DllImport("shlwapi.dll")]
		public static extern int StrFromTimeInterval(StringBuilder pszOut, uint cchMax, uint dwTimeMS, int digits);

		/// <summary>
		/// Takes seconds: 2.5 becomes 2500 ms before formatting, shown with up to 8 significant
		/// digits.
		/// </summary>
		public static string FormatTimeInterval(double dTimeInterval)
		{
			StringBuilder oStringBuilder = new StringBuilder(256);
			StrFromTimeInterval(oStringBuilder, 256, (uint)Math.Round(1000 * dTimeInterval), 8);

			return oStringBuilder.ToString();
		}

		/// <summary>
		/// Rounds to whole bytes first, so 1536.6 becomes 1537.
		/// </summary>
		public static string FormatByteSize(double dByteSize)
		{
			StringBuilder oStringBuilder = new StringBuilder(256);
			StrFormatByteSizeW((long)Math.Round(dByteSize), oStringBuilder, 256);

			return oStringBuilder.ToString();
		}
	}
}
