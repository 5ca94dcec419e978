using System.Collections.Generic;

namespace Sage.Diagramming.Model
{
	/// <summary>
	/// A diagram laid out as a tree: its root and all of its nodes.
	/// </summary>
	public interface ITree : INode
	{
		INode Root { get; set; }

		IList<INode> Nodes { get; set; }
	}
}
