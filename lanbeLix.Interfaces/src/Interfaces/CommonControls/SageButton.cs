/*
 * A flat WinForms button with dark green text and border. While the mouse is over it, its
 * background turns dark green and its text turns white, so the label stays readable. When the
 * mouse leaves, the text goes back to dark green. Focus rectangles are never drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace lanbeLix.Interfaces.CommonControls
{
    public class SageButton : Button
    {
        public SageButton()
        {
            Cursor = Cursors.Default;

            // FlatAppearance colours only take effect because FlatStyle is set to Flat below.
            FlatAppearance.BorderColor = Color.DarkGreen;
            FlatAppearance.MouseOverBackColor = Color.DarkGreen;
            FlatAppearance.MouseDownBackColor = Color.DarkGreen;

            FlatStyle = FlatStyle.Flat;
            Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ForeColor = Color.DarkGreen;
        }

        /// <summary>
        /// Returning false stops the dotted focus rectangle from being drawn, even after keyboard
        /// navigation.
        /// </summary>
        protected override bool ShowFocusCues
        { 
            get { return false; }        
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The base call comes first so that MouseEnter subscribers are still raised.
            base.OnMouseEnter(e);
            ForeColor = Color.White;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ForeColor = Color.DarkGreen;
        }
    }
}
