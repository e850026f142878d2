// Plain stand-in for the third-party gauge library (a renderer), written from its callers.
// Framework.Model: the property-change event type; Framework.Drawing: fills and vectors.
using System;
using System.Drawing;

namespace PerpetuumSoft.Framework.Model
{
    /// <summary>Data of a property-change event (raised by Slider.ValueChanged).</summary>
    public class PropertyEventArgs : EventArgs
    {
    }

    /// <summary>Handler of a property-change event; methods taking (object, EventArgs) fit.</summary>
    public delegate void PropertyEventHandler(object sender, PropertyEventArgs e);
}

namespace PerpetuumSoft.Framework.Drawing
{
    /// <summary>Base of the fills an element can be painted with.</summary>
    public abstract class Fill
    {
        internal Fill()
        {
        }
    }

    /// <summary>A fill of one colour.</summary>
    public class SolidFill : Fill
    {
        /// <summary>Creates a fill of the given colour.</summary>
        public SolidFill(Color color)
        {
            Color = color;
        }

        /// <summary>The fill colour.</summary>
        public Color Color { get; }
    }

    /// <summary>A point or size in unzoomed widget pixels.</summary>
    public struct Vector
    {
        /// <summary>Creates the vector (x, y).</summary>
        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>Horizontal component.</summary>
        public double X { get; }

        /// <summary>Vertical component.</summary>
        public double Y { get; }
    }
}
