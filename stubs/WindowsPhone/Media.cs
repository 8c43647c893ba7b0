// Stands in for the Windows Phone platform (Silverlight for Windows Phone): System.Windows.Media, Media.Imaging and Shapes, kept as data (nothing is drawn).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Media;

namespace System.Windows.Media
{
    public struct Color : IEquatable<Color>
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public static bool operator ==(Color left, Color right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Color left, Color right)
        {
            return !left.Equals(right);
        }

        public bool Equals(Color other)
        {
            return this.A == other.A && this.R == other.R && this.G == other.G && this.B == other.B;
        }

        public override bool Equals(object obj)
        {
            return obj is Color && this.Equals((Color)obj);
        }

        public override int GetHashCode()
        {
            return (this.A << 24) | (this.R << 16) | (this.G << 8) | this.B;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", this.A, this.R, this.G, this.B);
        }
    }

    public abstract class Brush : DependencyObject
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }

        public override string ToString()
        {
            return this.Color.ToString();
        }
    }

    public sealed class FontFamily
    {
        public FontFamily(string familyName)
        {
            this.Source = familyName;
        }

        public string Source { get; private set; }
    }

    public abstract class ImageSource : DependencyObject
    {
    }

    public abstract class Geometry : DependencyObject
    {
    }

    public sealed class LineGeometry : Geometry
    {
        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }
    }

    public sealed class PathGeometry : Geometry
    {
        private readonly List<PathFigure> figures = new List<PathFigure>();

        public IList<PathFigure> Figures
        {
            get { return this.figures; }
        }
    }

    public sealed class PathFigure : DependencyObject
    {
        private readonly List<PathSegment> segments = new List<PathSegment>();

        public bool IsClosed { get; set; }

        public Point StartPoint { get; set; }

        public IList<PathSegment> Segments
        {
            get { return this.segments; }
        }
    }

    public abstract class PathSegment : DependencyObject
    {
    }

    public sealed class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public sealed class BitmapImage : ImageSource
    {
        public BitmapImage()
        {
        }

        public BitmapImage(Uri uriSource)
        {
            this.UriSource = uriSource;
        }

        public Uri UriSource { get; set; }

        /// <summary>The bytes of the image given by SetSource (not decoded).</summary>
        internal byte[] Bytes { get; private set; }

        public void SetSource(Stream streamSource)
        {
            MemoryStream copy = new MemoryStream();
            streamSource.CopyTo(copy);
            this.Bytes = copy.ToArray();
        }

        public override string ToString()
        {
            return this.UriSource != null ? this.UriSource.OriginalString : "image of " + (this.Bytes == null ? 0 : this.Bytes.Length) + " bytes";
        }
    }
}

namespace System.Windows.Shapes
{
    public sealed class Path : FrameworkElement
    {
        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public double StrokeMiterLimit { get; set; }

        public Geometry Data { get; set; }
    }
}
