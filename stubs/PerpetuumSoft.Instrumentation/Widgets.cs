// Plain stand-in for the third-party gauge library (a renderer), written from its callers.
// The controls that show an instrument model. Painting is plain text: each shown element's name
// and value, so a screenshot shows what the instrument computed.
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
    /// <summary>
    /// Shows the instrument built from <see cref="InstrumentationStream"/> and repaints whenever an
    /// element changes. A visible slider with bounds follows the left mouse button dragged across
    /// them. Mouse and key events still reach the control's handlers.
    /// </summary>
    public class Widget : UserControl
    {
        private static readonly Color TextColor = Color.Gainsboro;

        private Instrument instrument = new Instrument();
        private double zoomScale = 1;
        private bool hideFocusRectangle;
        private Slider draggedSlider;

        /// <summary>Creates a widget with an empty instrument.</summary>
        public Widget()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            instrument.Changed += InstrumentChanged;
        }

        /// <summary>The model shown.</summary>
        public Instrument Instrument
        {
            get { return instrument; }
        }

        /// <summary>Replaces the model by the one described in this text (format: see ModelText).</summary>
        public string InstrumentationStream
        {
            set
            {
                Instrument parsed = ModelText.Parse(value);
                instrument.Changed -= InstrumentChanged;
                instrument = parsed;
                instrument.Changed += InstrumentChanged;
                draggedSlider = null;
                Invalidate();
            }
        }

        /// <summary>Whether the focus rectangle is suppressed (this stand-in draws none).</summary>
        public bool HideFocusRectangle
        {
            get { return hideFocusRectangle; }
            set { hideFocusRectangle = value; }
        }

        /// <summary>Scale the model is painted and hit-tested at (1 = model pixels).</summary>
        public double ZoomScale
        {
            get { return zoomScale; }
            set { zoomScale = value; Invalidate(); }
        }

        /// <summary>Topmost shown element with bounds at widget pixel (x, y), else the instrument.</summary>
        internal Element HitTest(int x, int y, bool slidersOnly)
        {
            float modelX = (float)(x / zoomScale);
            float modelY = (float)(y / zoomScale);
            for (int i = instrument.Elements.Count - 1; i >= 0; i--)
            {
                Element element = instrument.Elements[i];
                if (element.Bounds.HasValue && element.IsShown && (!slidersOnly || element is Slider)
                    && element.Bounds.Value.Contains(modelX, modelY))
                {
                    return element;
                }
            }
            return instrument;
        }

        /// <summary>Starts dragging the slider under the left button.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                draggedSlider = HitTest(e.X, e.Y, true) as Slider;
            }
            base.OnMouseDown(e);
        }

        /// <summary>Sets the dragged slider's value from the mouse position within its bounds.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Slider slider = draggedSlider;
            if (slider != null && (e.Button & MouseButtons.Left) != 0 && slider.IsShown && slider.Bounds.Value.Width > 0)
            {
                RectangleF bounds = slider.Bounds.Value;
                double fraction = (e.X / zoomScale - bounds.Left) / bounds.Width;
                fraction = Math.Max(0, Math.Min(1, fraction));
                slider.Value = slider.Minimum + fraction * (slider.Maximum - slider.Minimum);
            }
            base.OnMouseMove(e);
        }

        /// <summary>Ends a slider drag.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                draggedSlider = null;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Draws each shown element as "Name: value": at its bounds (with an outline) if it has
        /// bounds, otherwise as the next line of a list at the top left (wrapped at the widget's width).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.ScaleTransform((float)zoomScale, (float)zoomScale);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Brush brush = new SolidBrush(TextColor))
            using (Pen pen = new Pen(TextColor))
            {
                float y = 2;
                foreach (Element element in instrument.Elements)
                {
                    if (!element.IsShown)
                    {
                        continue;
                    }
                    string text = element.Describe();
                    if (element.Bounds.HasValue)
                    {
                        RectangleF bounds = element.Bounds.Value;
                        graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                        graphics.DrawString(text, font, brush, bounds.Location);
                    }
                    else
                    {
                        // A line wider than the widget wraps, so a long name does not hide its value.
                        int width = Math.Max(1, (int)(Width / zoomScale) - 4);
                        float height = graphics.MeasureString(text, font, width).Height;
                        graphics.DrawString(text, font, brush, new RectangleF(2, y, width, height));
                        y += height;
                    }
                }
            }
        }

        private void InstrumentChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
    }

    /// <summary>The widget used by the gauge forms; adds a value range and element hit-testing.</summary>
    public class IndicatorWidget : Widget
    {
        /// <summary>Upper value of the widget's range (set by the designer; not drawn).</summary>
        public double Maximum { get; set; }

        /// <summary>Lower value of the widget's range (set by the designer; not drawn).</summary>
        public double Minimum { get; set; }

        /// <summary>
        /// Returns the topmost shown element whose bounds contain widget pixel (x, y) (divided by
        /// ZoomScale), or the instrument itself (named "Instrument") if there is none.
        /// </summary>
        public Element GetElementAt(int x, int y)
        {
            return HitTest(x, y, false);
        }
    }
}
