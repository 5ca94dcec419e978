using System.Collections.Generic;

namespace Sage.Email
{
	/// <summary>
	/// An e-mail message as the report renderers address it: its To, CC and BCC recipients.
	/// </summary>
	public class Email
	{
		private readonly List<string> _toAddresses = new List<string>();
		private readonly List<string> _ccAddresses = new List<string>();
		private readonly List<string> _bccAddresses = new List<string>();

		public List<string> ToAddresses
		{
			get { return _toAddresses; }
		}

		public List<string> CCAddresses
		{
			get { return _ccAddresses; }
		}

		public List<string> BccAddresses
		{
			get { return _bccAddresses; }
		}
	}
}
