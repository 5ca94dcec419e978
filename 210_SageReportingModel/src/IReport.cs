namespace Sage.Reporting.Model
{
	/// <summary>
	/// A report definition: its criteria and the elements it is made of.
	/// </summary>
	public interface IReport : IElement
	{
		ICriteria Criteria { get; }
	}
}
