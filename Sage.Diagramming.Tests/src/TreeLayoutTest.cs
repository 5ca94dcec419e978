/*
 * Checks TreeLayout on the fixed tree. After ArrangeGraph, each node's name and location is
 * written depth-first with two spaces of indent per level. The result is compared with TestTree's
 * expected text, so any wrong coordinate or node order fails the test.
 */
using System.Drawing;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Diagramming.Tests
{
	[TestClass]
	public class TreeLayoutTest
	{
		[TestMethod]
		public void ArrangeGraph_DrawIndentedTreeRoot_DrawnTreeRoot()
		{
			// Arrange
			TestTree tree = new TestTree();
			TreeLayout layout = new TreeLayout();
			StringBuilder output = new StringBuilder();
			// Act
			layout.ArrangeGraph(tree);
			WriteTree(tree, string.Empty, ref output);
			// Assert

			Assert.AreEqual(tree.ToString(), output.ToString());
		}

		private void WriteTree(TreeNode node, string indent, ref StringBuilder output)
		{
			PointF p = node.Location;
			string s = $"{indent}{node.Name} ({p.X}, {p.Y})";
			output.AppendLine(s);
			string i = indent + "  ";
			foreach (TreeNode child in node.Children)
				WriteTree(child, i, ref output);
		}

	}
}
