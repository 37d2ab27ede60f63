/*
 * A WinForms panel that can fill its background with a linear gradient between two colors and draw
 * one-pixel lines along its top and bottom edges. Background and border are painted in separate
 * overrides, so the lines are drawn over the gradient or the normal background.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HelloAloha3.Common
{
    /// <summary>
    /// グラデーション背景と上下の境界線を描くパネル
    /// </summary>
    public class LormetixHAPanel : Panel
    {
        #region [ properties ]
        public Color BorderColor { get; set; } = Color.Gray;
        public bool BorderEdgeTop { get; set; }
        public bool BorderEdgeBottom { get; set; }
        public Color GradientColorOne { get; set; } = Color.White;
        public Color GradientColorTwo { get; set; } = Color.White;
        public bool GradientEnabled { get; set; }
        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.Vertical;
        #endregion

        public LormetixHAPanel()
        {
            // ResizeRedraw repaints the whole panel on resize, which the gradient and the bottom
            // line need because both depend on the size; double buffering avoids flicker.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The size check avoids building a LinearGradientBrush from an empty rectangle, which
            // throws.
            if (GradientEnabled && ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, GradientColorOne, GradientColorTwo, GradientMode))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            else
            {
                // Without a gradient, or with zero size, the normal background color and image are
                // painted.
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(BorderColor))
            {
                // Width - 1 and Height - 1 are the last visible pixel column and row, so the lines
                // stay inside the panel.
                if (BorderEdgeTop) e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
                if (BorderEdgeBottom) e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
            }
        }
    }
}
