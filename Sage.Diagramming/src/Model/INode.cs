using System.Collections.Generic;
using System.Drawing;

namespace Sage.Diagramming.Model
{
	/// <summary>
	/// A node of a diagram: where it stands, how big it is, and its place among its parent's
	/// children.
	/// </summary>
	public interface INode
	{
		/// <summary>
		/// Top left corner of the node.
		/// </summary>
		PointF Location { get; set; }

		SizeF Dimension { get; set; }

		INode Parent { get; set; }

		IList<INode> Children { get; }

		RectangleF Rectangle { get; }

		INode PreviousSibling { get; }

		INode NextSibling { get; }

		INode FirstChild { get; }

		INode LastChild { get; }

		int ChildCount { get; }

		/// <summary>
		/// Moves the node by the given offset.
		/// </summary>
		void Move(PointF p);
	}
}
