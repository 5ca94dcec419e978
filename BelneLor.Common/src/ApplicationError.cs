namespace BelneLor.Common
{
	public abstract class ApplicationError : ApplicationMessage
	{
		/// <summary>
		/// Abstract class constructor
		/// </summary>
		protected ApplicationError(MessageStructure message) : base(message)
		{
		}
	}
}
