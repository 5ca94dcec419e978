/*
 * Gives the side of an item where a connector attaches.
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("1BDE48A0-DD66-450A-8B20-C1D79E06A543")]
	public enum ConnectorLocation
	{
		_sbd_cl_Top = 0,
		_sbd_cl_Left = 1,
		_sbd_cl_Bottom = 2,
		_sbd_cl_Right = 3
	}
}
