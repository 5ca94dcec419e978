namespace BelneLor.Common
{
	public abstract class ApplicationWarning : ApplicationMessage
	{
		/// <summary>
		/// Abstract class constructor
		/// </summary>
		protected ApplicationWarning(MessageStructure message) : base(message)
		{
		}
	}
}
