/*
 * Gives the sides of a frame to draw, ranging from no frame (0) to border (8).
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("AA9C9D9B-FC6C-479D-9370-D5AB6989C734")]
	public enum FrameType
	{
		_sbd_ft_void = 0,
		_sbd_ft_above = 1,
		_sbd_ft_below = 2,
		_sbd_ft_hsides = 3,
		_sbd_ft_lhs = 4,
		_sbd_ft_rhs = 5,
		_sbd_ft_vsides = 6,
		_sbd_ft_box = 7,
		_sbd_ft_border = 8
	}
}
