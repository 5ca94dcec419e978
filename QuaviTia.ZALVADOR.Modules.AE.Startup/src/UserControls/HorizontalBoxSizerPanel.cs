/*
 * Lays children out left to right in one row. Each child whose Proportion is zero gets its desired
 * width, and the width left over is shared among the other children in the ratio of their
 * Proportion values. Measuring ignores proportions and just sums desired widths. Arranging reads
 * the attached Proportion from each child or, inside an ItemsControl, from the child's first
 * visual child, then places each child vertically by its VerticalAlignment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AE.HillValley.UserControls
{
	/// <summary>
	/// Horizontal box layout container with proportion support. Copied from C++ wxWindows
	/// classes wxBoxSizer and wxSizerItem
	/// Implemented as an attached property so that it can be added directly onto the DependencyPropertys
	/// of child panel items. Expects children to be contained within a content presenter.
	/// </summary>
	public class HorizontalBoxSizerPanel : Panel
	{
        /// <summary>
        /// The default 0.0 marks a fixed-width child; any change re-measures and re-arranges both
        /// the element and its parent, and re-renders.
        /// </summary>
        public static readonly DependencyProperty ProportionProperty =
			DependencyProperty.RegisterAttached(
				"Proportion",
				typeof(Double),
				typeof(HorizontalBoxSizerPanel),
			new FrameworkPropertyMetadata(
				0.0,
				FrameworkPropertyMetadataOptions.AffectsMeasure |
				FrameworkPropertyMetadataOptions.AffectsArrange |
				FrameworkPropertyMetadataOptions.AffectsParentArrange |
				FrameworkPropertyMetadataOptions.AffectsParentMeasure |
				FrameworkPropertyMetadataOptions.AffectsRender));

		public static Double GetProportion(DependencyObject obj)
		{
			return (Double)obj.GetValue(ProportionProperty);
		}

		public static void SetProportion(DependencyObject obj, Double value)
		{
			obj.SetValue(ProportionProperty, value);
		}

		protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
		{
			// Children get unlimited width and the panel's height, so each DesiredSize reports the
			// child's natural width.
			var childMeasureSize = new System.Windows.Size(Double.PositiveInfinity, availableSize.Height);

			var totalStaticHorizontalSpace = 0.0;
			var totalMaxStaticV = 0.0;
			foreach (UIElement child in InternalChildren)
			{
				child.Measure(childMeasureSize);

				totalStaticHorizontalSpace += child.DesiredSize.Width;
				totalMaxStaticV = Math.Max(totalMaxStaticV, child.DesiredSize.Height);
			}
			// The summed width is capped at the available width; the height is the tallest child
			// only when the available height is unbounded.
			totalStaticHorizontalSpace = Math.Min(totalStaticHorizontalSpace, availableSize.Width);
			return new System.Windows.Size
			{
				Width = totalStaticHorizontalSpace,
				Height = Double.IsInfinity(availableSize.Height) ? totalMaxStaticV : availableSize.Height
			};
		}

		protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize)
		{
			var totalWeight = 0.0;
			var totalStaticH = 0.0;

			// When the panel serves as an ItemsPanel its children are item containers, so
			// Proportion is looked up on each container's first visual child instead.
			var isWrappedInContentPresenter = VisualTreeHelper.GetParent(this) is ItemsPresenter;

			foreach (UIElement child in InternalChildren)
			{
				DependencyObject element = child;
				if (isWrappedInContentPresenter)
					element = VisualTreeHelper.GetChild(child, 0);

				var proportion = GetProportion(element);
				if (proportion == 0.0)
					totalStaticH += child.DesiredSize.Width;
				else
					totalWeight += proportion;
			}
			// Width left after fixed children, clamped at zero. Example: width 300, one fixed
			// child of 100 and proportions 1 and 2 leave 200, split into 66.7 and 133.3.
			var aboveMinimumHorizontalSpace = Math.Max(finalSize.Width - totalStaticH, 0.0);

			var currentX = 0.0;
			foreach (UIElement child in InternalChildren)
			{
				DependencyObject element = child;
				if (isWrappedInContentPresenter)
					element = VisualTreeHelper.GetChild(child, 0);

				var proportion = GetProportion(element);

				var itemSize = 0.0;
				if (proportion == 0.0)
					itemSize = child.DesiredSize.Width;
				else
					itemSize = proportion / totalWeight * aboveMinimumHorizontalSpace;

				var childOffset = 0.0;
				var childHeight = finalSize.Height;

				var frameworkChild = child as FrameworkElement;
				if (frameworkChild != null)
				{
					// Caps a proportional child at its slot so it cannot measure wider on the next
					// pass; fixed children stay uncapped so they can grow to their natural width.
					frameworkChild.MaxWidth = proportion == 0.0 ? Double.PositiveInfinity : itemSize;

					// Only a Stretch child takes the full final height; any other alignment keeps
					// the child's desired height.
					if (frameworkChild.VerticalAlignment != VerticalAlignment.Stretch)
						childHeight = child.DesiredSize.Height;

					// Top and Stretch both sit at the top, Center splits the spare height and
					// Bottom takes all of it, e.g. a 20-high child in a 40-high panel gets offset
					// 10 when centred.
					switch (frameworkChild.VerticalAlignment)
					{
						case VerticalAlignment.Top:
						case VerticalAlignment.Stretch:
							childOffset = 0.0;
							break;
						case VerticalAlignment.Center:
							childOffset = (finalSize.Height - childHeight) / 2;
							break;
						case VerticalAlignment.Bottom:
							childOffset = finalSize.Height - childHeight;
							break;
					}
				}
				// Children are placed back to back from x = 0; children that are not
				// FrameworkElements get full height at offset 0. When fixed widths exceed the
				// final width, proportional children get zero width and the row runs past the
				// right edge.
				child.Arrange(new Rect(currentX, childOffset, itemSize, childHeight));

				currentX += itemSize;
			}

			return finalSize;
		}
	}
}
