/*
 * Chooses whether a connector is drawn as a plain line or an arrow.
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("E081DED8-E499-43FC-B921-62AADD7CC81E")]
	public enum ConnectorStyle
	{
		_sbd_cs_SolidLine = 0,
		_sbd_cs_SolidArrow = 1
	}
}
