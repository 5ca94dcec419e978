namespace BelneLor.Common.Controls
{
	/// <summary>
	/// The image shown under the mouse while list items are dragged; null while nothing is
	/// dragged.
	/// </summary>
	internal class ImageListDrag
	{
	}
}
