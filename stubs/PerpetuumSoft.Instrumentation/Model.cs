// Plain stand-in for the third-party gauge library (a renderer), written from its callers.
// The instrument model: named elements that keep the values the forms set. Every property set
// tells the owning instrument, whose widget repaints. Nothing here computes a gauge geometry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Framework.Model;

namespace PerpetuumSoft.Instrumentation.Model
{
    /// <summary>
    /// A named part of an instrument. Belongs to an instrument and optionally to a group; it is shown
    /// only while it and every group above it are visible.
    /// </summary>
    public class Element
    {
        private bool visible = true;

        internal Element(string name)
        {
            Name = name;
        }

        /// <summary>The name from the model text, exactly as written.</summary>
        public string Name { get; }

        /// <summary>The instrument this element belongs to (the instrument itself for an instrument).</summary>
        public Instrument Instrument { get; internal set; }

        /// <summary>Whether the element is drawn and hit-tested (its groups must be visible too).</summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        /// <summary>The group the element belongs to, or null.</summary>
        internal Group Parent { get; set; }

        /// <summary>Unzoomed widget pixels used for hit-testing, dragging and drawing; null if none.</summary>
        internal RectangleF? Bounds { get; set; }

        /// <summary>
        /// Returns the element below this one (anywhere in the instrument, for the instrument) with
        /// exactly the given name, or null.
        /// </summary>
        public Element GetObject(string name)
        {
            foreach (Element element in Instrument.Elements)
            {
                if (element.Name == name && element.IsWithin(this))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>Brings the drawing up to date with the values set (repaints).</summary>
        public void Recalculate()
        {
            OnChanged();
        }

        /// <summary>True when this element and every group above it are visible.</summary>
        internal bool IsShown
        {
            get
            {
                for (Element element = this; element != null; element = element.Parent)
                {
                    if (!element.Visible)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>True when <paramref name="ancestor"/> is the instrument or a group above this element.</summary>
        internal bool IsWithin(Element ancestor)
        {
            if (ancestor is Instrument)
            {
                return true;
            }
            for (Group group = Parent; group != null; group = group.Parent)
            {
                if (group == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The text painted for the element: its name, plus its value for valued elements.</summary>
        internal virtual string Describe()
        {
            return Name;
        }

        /// <summary>Tells the owning instrument that something changed, so its widget repaints.</summary>
        internal void OnChanged()
        {
            if (Instrument != null)
            {
                Instrument.RaiseChanged();
            }
        }

        internal static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        internal static string FillName(Fill fill)
        {
            SolidFill solid = fill as SolidFill;
            return solid != null ? solid.Color.Name : "";
        }
    }

    /// <summary>The whole model of one widget: its elements in drawing order (last is topmost).</summary>
    public class Instrument : Element
    {
        internal Instrument()
            : base("Instrument")
        {
            Instrument = this;
        }

        /// <summary>All elements, in model-text order.</summary>
        internal List<Element> Elements { get; } = new List<Element>();

        /// <summary>Raised after any element property is set.</summary>
        internal event EventHandler Changed;

        internal void Add(Element element)
        {
            element.Instrument = this;
            Elements.Add(element);
        }

        internal void RaiseChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A value indicator; a visible slider with bounds can be dragged in the widget.</summary>
    public class Slider : Element
    {
        private double value;
        private double minimum;
        private double maximum = 100;

        internal Slider(string name)
            : base(name)
        {
        }

        /// <summary>Raised when <see cref="Value"/> actually changes.</summary>
        public event PropertyEventHandler ValueChanged;

        /// <summary>The indicated value.</summary>
        public double Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                {
                    return;
                }
                this.value = value;
                OnChanged();
                PropertyEventHandler handler = ValueChanged;
                if (handler != null)
                {
                    handler(this, new PropertyEventArgs());
                }
            }
        }

        /// <summary>Value at the left edge of the bounds when dragging (model text only).</summary>
        internal double Minimum
        {
            get { return minimum; }
            set { minimum = value; OnChanged(); }
        }

        /// <summary>Value at the right edge of the bounds when dragging (model text only).</summary>
        internal double Maximum
        {
            get { return maximum; }
            set { maximum = value; OnChanged(); }
        }

        internal override string Describe()
        {
            return Name + ": " + Number(value);
        }
    }

    /// <summary>A text element.</summary>
    public class Label : Element
    {
        private string text = "";
        private Fill fill;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

        internal Label(string name)
            : base(name)
        {
        }

        /// <summary>The text shown.</summary>
        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        /// <summary>The text fill.</summary>
        public Fill Fill
        {
            get { return fill; }
            set { fill = value; OnChanged(); }
        }

        /// <summary>Alignment of the text.</summary>
        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; OnChanged(); }
        }

        internal override string Describe()
        {
            return Name + ": " + text + (fill != null ? " [" + FillName(fill) + "]" : "");
        }
    }

    /// <summary>A scale with a value range.</summary>
    public class Scale : Element
    {
        private double minimum;
        private double maximum = 100;

        internal Scale(string name)
            : base(name)
        {
        }

        /// <summary>Lowest value of the scale.</summary>
        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; OnChanged(); }
        }

        /// <summary>Highest value of the scale.</summary>
        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; OnChanged(); }
        }

        internal override string Describe()
        {
            return Name + ": " + Number(maximum);
        }
    }

    /// <summary>Tick marks of a scale.</summary>
    public class Ticks : Element
    {
        private double step;
        private int subDivisions;

        internal Ticks(string name)
            : base(name)
        {
        }

        /// <summary>Value distance between major ticks.</summary>
        public double Step
        {
            get { return step; }
            set { step = value; OnChanged(); }
        }

        /// <summary>Minor divisions between major ticks.</summary>
        public int SubDivisions
        {
            get { return subDivisions; }
            set { subDivisions = value; OnChanged(); }
        }
    }

    /// <summary>Numbers along a scale.</summary>
    public class ScaleLabels : Element
    {
        private double step;
        private string formula;

        internal ScaleLabels(string name)
            : base(name)
        {
        }

        /// <summary>Value distance between labels.</summary>
        public double Step
        {
            get { return step; }
            set { step = value; OnChanged(); }
        }

        /// <summary>Expression text the labels are formatted with.</summary>
        public string Formula
        {
            get { return formula; }
            set { formula = value; OnChanged(); }
        }
    }

    /// <summary>An arc band.</summary>
    public class RingSector : Element
    {
        private double startAngle;
        private double sweepAngle;

        internal RingSector(string name)
            : base(name)
        {
        }

        /// <summary>Angle where the arc starts, in degrees.</summary>
        public double StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; OnChanged(); }
        }

        /// <summary>Angle the arc spans, in degrees.</summary>
        public double SweepAngle
        {
            get { return sweepAngle; }
            set { sweepAngle = value; OnChanged(); }
        }
    }

    /// <summary>A rectangle shape.</summary>
    public class Rectangle : Element
    {
        private Vector size;
        private Vector center;

        internal Rectangle(string name)
            : base(name)
        {
        }

        /// <summary>Width and height.</summary>
        public Vector Size
        {
            get { return size; }
            set { size = value; OnChanged(); }
        }

        /// <summary>Centre point.</summary>
        public Vector Center
        {
            get { return center; }
            set { center = value; OnChanged(); }
        }
    }

    /// <summary>A round joint (e.g. a knob centre).</summary>
    public class Joint : Element
    {
        private double radius;

        internal Joint(string name)
            : base(name)
        {
        }

        /// <summary>Radius of the joint.</summary>
        public double Radius
        {
            get { return radius; }
            set { radius = value; OnChanged(); }
        }

        internal override string Describe()
        {
            return Name + ": " + Number(radius);
        }
    }

    /// <summary>A group of elements (named as their Parent in the model text).</summary>
    public class Group : Element
    {
        internal Group(string name)
            : base(name)
        {
        }
    }

    /// <summary>A guide line between two points.</summary>
    public class Guide : Element
    {
        internal Guide(string name)
            : base(name)
        {
        }

        /// <summary>First end of the line.</summary>
        public Vector StartPoint { get; internal set; }

        /// <summary>Second end of the line.</summary>
        public Vector EndPoint { get; internal set; }
    }

    /// <summary>A needle.</summary>
    public class Needle : Element
    {
        internal Needle(string name)
            : base(name)
        {
        }
    }

    /// <summary>A level bar.</summary>
    public class LinearLevel : Element
    {
        private int divisions;
        private Fill fill;

        internal LinearLevel(string name)
            : base(name)
        {
        }

        /// <summary>Number of segments of the bar.</summary>
        public int Divisions
        {
            get { return divisions; }
            set { divisions = value; OnChanged(); }
        }

        /// <summary>The bar fill.</summary>
        public Fill Fill
        {
            get { return fill; }
            set { fill = value; OnChanged(); }
        }

        internal override string Describe()
        {
            return fill != null ? Name + ": " + FillName(fill) : Name;
        }
    }
}
