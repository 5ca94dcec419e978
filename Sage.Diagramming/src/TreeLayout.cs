using System;
using System.Collections.Generic;
using System.Drawing;
using Sage.Diagramming.Model;

namespace Sage.Diagramming
{
	/// <summary>
	/// Arranges a tree top down: the leaves stand side by side in child order, each parent is
	/// centred over its first and last child, each level sits below the one above, and the whole
	/// tree is then moved so that the root stands at x = 0.
	/// </summary>
	public class TreeLayout
	{
		// Gap between neighbouring leaves.
		private readonly float _horizontalSpacing = 100;
		// Gap above each level; the root's level starts one gap below 0.
		private readonly float _verticalSpacing = 100;

		public void ArrangeGraph(ITree tree)
		{
			INode root = tree.Root;
			if (root == null)
				return;

			List<float> levelHeights = new List<float>();
			MeasureLevels(root, 0, levelHeights);

			float[] levelTops = new float[levelHeights.Count];
			float top = 0;
			for (int level = 0; level < levelHeights.Count; ++level)
			{
				top += _verticalSpacing;
				levelTops[level] = top;
				top += levelHeights[level];
			}

			float nextLeft = 0;
			Place(root, 0, levelTops, ref nextLeft);

			// Move every node so that the root ends up at x = 0.
			PointF offset = new PointF(-root.Location.X, 0);
			MoveAll(root, offset);
		}

		private void MeasureLevels(INode node, int level, List<float> levelHeights)
		{
			if (levelHeights.Count <= level)
				levelHeights.Add(0);
			levelHeights[level] = Math.Max(levelHeights[level], node.Dimension.Height);

			foreach (INode child in node.Children)
				MeasureLevels(child, level + 1, levelHeights);
		}

		/// <summary>
		/// Places the subtree of <paramref name="node"/>; <paramref name="nextLeft"/> is where the
		/// next leaf may start.
		/// </summary>
		private void Place(INode node, int level, float[] levelTops, ref float nextLeft)
		{
			float x;
			if (node.ChildCount == 0)
			{
				x = nextLeft;
				nextLeft += node.Dimension.Width + _horizontalSpacing;
			}
			else
			{
				foreach (INode child in node.Children)
					Place(child, level + 1, levelTops, ref nextLeft);

				float firstCentre = Centre(node.FirstChild);
				float lastCentre = Centre(node.LastChild);
				x = (firstCentre + lastCentre) / 2 - node.Dimension.Width / 2;
			}

			node.Location = new PointF(x, levelTops[level]);
		}

		private static float Centre(INode node)
		{
			return node.Location.X + node.Dimension.Width / 2;
		}

		private static void MoveAll(INode node, PointF offset)
		{
			node.Move(offset);
			foreach (INode child in node.Children)
				MoveAll(child, offset);
		}
	}
}
