/*
 * Wraps a number-and-text pair that a subclass supplies at construction and exposes both
 * read-only; the nested struct is protected, so only derived types can build one.
 */
namespace BelneLor.Common
{
	public abstract class ApplicationMessage
	{
		private MessageStructure _sMessageStructure;

		/// <summary>
		/// Abstract class constructor
		/// </summary>
		protected ApplicationMessage(MessageStructure message)
		{
			_sMessageStructure = message;
		}

		public string Message
		{
			get
			{
				return _sMessageStructure.Message;
			}
		}

		public int MessageNumber
		{
			get
			{
				return _sMessageStructure.MessageNumber;
			}
		}

		protected struct MessageStructure
		{
			public int MessageNumber;
			public string Message;
		}
	}
}
