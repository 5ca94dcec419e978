/*
 * Gives the order in which a connector path runs its segments.
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("660746EE-F523-4DE2-9A5B-5902776A3034")]
	public enum ConnectorPath
	{
		_sbd_cp_VerticalHorizontal = 0,
		_sbd_cp_HorizontalVertical = 1
	}
}
