/*
 * Requires implementers to expose a read-only Name string.
 */
namespace AE.HillValley.UserControls
{
	public interface IConnectedListItem
	{
		string Name { get; }
	}
}
