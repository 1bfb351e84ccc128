/*
 * Draws its own bar: each setter stores its value and invalidates the control, and OnPaint later
 * clamps Value into the range and fills the matching share of the width from the left edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolviZa
{
    /// <summary>
    /// A flicker-free progress bar for the splash screen: it fills (Value - Minimum) / (Maximum -
    /// Minimum) of its width with ProgressBarColor.
    /// </summary>
    public class SmoothProgressBar : UserControl
    {
        private int m_Minimum = 0;
        private int m_Maximum = 100;
        private int m_Value = 0;
        private Color m_ProgressBarColor = Color.Blue;

        public SmoothProgressBar()
        {
            // All painting goes through OnPaint into a back buffer, and a resize repaints
            // everything, so the fill width is recomputed for the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Minimum
        {
            get { return m_Minimum; }
            set { m_Minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return m_Maximum; }
            set { m_Maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return m_Value; }
            // No range check here; out-of-range values are kept as given and clamped only when
            // painting.
            set { m_Value = value; Invalidate(); }
        }

        public Color ProgressBarColor
        {
            get { return m_ProgressBarColor; }
            set { m_ProgressBarColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = m_Maximum - m_Minimum;
            // An empty or inverted range would divide by zero below, so no bar is drawn.
            if (range <= 0)
            {
                return;
            }
            int value = System.Math.Max(m_Minimum, System.Math.Min(m_Maximum, m_Value));
            // The product is taken as long so width times offset cannot overflow int; e.g. width
            // 200, range 0..100, Value 30 gives 200*30/100 = 60 pixels.
            int width = (int)((long)ClientRectangle.Width * (value - m_Minimum) / range);
            using (SolidBrush brush = new SolidBrush(m_ProgressBarColor))
            {
                e.Graphics.FillRectangle(brush, 0, 0, width, ClientRectangle.Height);
            }
        }
    }
}
