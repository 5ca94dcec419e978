/*
 * Builds a fixed three-level tree for layout tests and pairs it with the text that a correct
 * layout should produce. Each node is wired by setting its Parent and appending it to the parent's
 * Children. Sibling queries search the parent's list, so they see the same order as the expected
 * listing. TreeNode keeps its location, size and links in plain fields. It derives siblings, first
 * and last child and the flattened node list from Children.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Sage.Diagramming.Model;

namespace Sage.Diagramming.Tests
{
	/*
	                Root 0,100  
	Root-1  -75,200               Root-2  75,200
	Root-1-1  -125,300  Root-1-2 -25,300                  Root-2-1  75,300
  */

	internal class TestTree : TreeNode
	{
		/// <summary>
		/// Children are appended in this order: Root-1 before Root-2, and Root-1-1 before Root-1-2.
		/// Reordering them changes both the sibling results and the traversal order that the test
		/// compares.
		/// </summary>
		public TestTree()
		{
			Name = "Root";
			TreeNode node = new TreeNode();
			node.Name = "Root-1";
			node.Parent = this;
			Children.Add(node);
			TreeNode node2 = new TreeNode();
			node2.Name = "Root-2";
			node2.Parent = this;
			Children.Add(node2);

			TreeNode node21 = new TreeNode();
			node21.Name = "Root-2-1";
			node21.Parent = node2;
			node2.Children.Add(node21);

			TreeNode node11 = new TreeNode();
			node11.Name = "Root-1-1";
			node11.Parent = node;
			node.Children.Add(node11);
			TreeNode node12 = new TreeNode();
			node12.Name = "Root-1-2";
			node12.Parent = node;
			node.Children.Add(node12);
		}

		/// <summary>
		/// Gives the expected layout in the test's rendering: one line per node in pre-order, with
		/// two spaces of indent per depth. The coordinates are written out here rather than read
		/// from the nodes.
		/// </summary>
		public override string ToString()
		{
			StringBuilder output = new StringBuilder();
			output.AppendLine("Root (0, 100)");
			output.AppendLine("  Root-1 (-75, 200)");
			output.AppendLine("    Root-1-1 (-125, 300)");
			output.AppendLine("    Root-1-2 (-25, 300)");
			output.AppendLine("  Root-2 (75, 200)");
			output.AppendLine("    Root-2-1 (75, 300)");

			return output.ToString();
		}
	}

	/// <summary>
	/// NOTE - this is not complete, just those things needed for layouts.
	/// </summary>
	internal class TreeNode : ITree
	{
		private INode _oParent;
		private PointF _oLocation;
		private SizeF _oDimension;
		private string _strName;

		public string Name
		{
			get { return _strName; }
			set { _strName = value; }
		}

		public PointF Location
		{
			get { return _oLocation; }
			set { _oLocation = value; }
		}

		public SizeF Dimension
		{
			get { return _oDimension; }
			set { _oDimension = value; }
		}

		public INode Parent
		{
			get { return _oParent; }
			set { _oParent = value; }
		}

		public IList<INode> Children
		{
			get { return _oChildren; }
		}

		public RectangleF Rectangle
		{
			// Location is used as the rectangle's top-left corner and Dimension as its width and
			// height.
			get { return new RectangleF(Location, Dimension); }
		}

		public INode PreviousSibling
		{
			get
			{
				if (Parent != null)
				{
					int indexOf = Parent.Children.IndexOf(this);
					// A first child has index 0 and so gets no previous sibling.
					if (indexOf > 0)
						return Parent.Children[indexOf - 1];
					else
						return null;
				}
				else
				{
					return null;
				}
			}
		}

		public INode NextSibling
		{
			get
			{
				if (Parent != null)
				{
					int indexOf = Parent.Children.IndexOf(this);
					// The last child's index equals Count - 1, so it gets no next sibling.
					if (indexOf < Parent.Children.Count - 1)
						return Parent.Children[indexOf + 1];
					else
						return null;
				}
				else
				{
					return null;
				}
			}
		}

		public INode FirstChild
		{
			get
			{
				if (Children != null && Children.Count > 0)
					return Children[0];
				else
					return null;
			}
		}

		public INode LastChild
		{
			get
			{
				if (Children != null && Children.Count > 0)
					return Children[Children.Count - 1];
				else
					return null;
			}
		}

		public int ChildCount
		{
			get { return Children.Count; }
		}

		public void Move(PointF p)
		{
			// Offsets the position rather than setting it: (10, 20) moved by (5, -5) becomes (15,
			// 15).
			Location = new PointF(Location.X + p.X, Location.Y + p.Y);
		}

		private List<INode> _oChildren = new List<INode>();

		public INode Root
		{
			get
			{
				// Returns the node it is read on, even when that node has a parent.
				return this;
			}
			set
			{
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		public IList<INode> Nodes
		{
			get
			{
				var nodes = new List<INode>();
				// Collects nodes depth-first in pre-order; for TestTree this gives Root, Root-1,
				// Root-1-1, Root-1-2, Root-2, Root-2-1.
				GetNodesWorker(this, nodes);
				return nodes;
			}
			set
			{
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		private void GetNodesWorker(INode root, List<INode> nodes)
		{
			if (root != null)
			{
				nodes.Add(root);
				if (root.ChildCount > 0)
				{
					foreach (var child in root.Children)
					{
						GetNodesWorker(child, nodes);
					}
				}
			}
		}
	}
}
