using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AE.HillValley.UserControls
{
    /// <summary>
    /// Used to provide read only progress reporting for multi-step items
    /// </summary>
    public class WizardProgressIndicatorPanel : AE.HillValley.UserControls.HorizontalBoxSizerPanel
    {
        /// <summary>
        /// Returns children in reverse order, so the last child is drawn first and the first child
        /// ends up on top.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= this.Children.Count)
                throw new Exception("Invalid Child index: " + index);
            else
            {
                //  Calculate the reverse index.
                int visualIndex = this.GetZIndex(index);

                //  Return the required child.
                return this.Children[visualIndex];
            }
        }

        /// <summary>
        /// Example: with 4 children, index 0 maps to 3 and index 3 maps to 0.
        /// </summary>
        private int GetZIndex(int index)
        {
            return this.Children.Count - 1 - index;
        }
    }
}
