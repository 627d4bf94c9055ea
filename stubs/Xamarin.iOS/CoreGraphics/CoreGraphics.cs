// Stand-in for CoreGraphics (Xamarin.iOS): geometry structs, colors and images as plain values.
using System;
using System.Drawing;
using System.Globalization;

namespace CoreGraphics
{
    public struct CGPoint
    {
        public nfloat X, Y;
        public CGPoint(nfloat x, nfloat y) { X = x; Y = y; }
        public CGPoint(double x, double y) { X = (nfloat)x; Y = (nfloat)y; }
        public static readonly CGPoint Empty;
        public static implicit operator CGPoint(PointF p) => new CGPoint(p.X, p.Y);
        public override string ToString() => FormattableString.Invariant($"{{X={X}, Y={Y}}}");
    }

    public struct CGSize
    {
        public nfloat Width, Height;
        public CGSize(nfloat width, nfloat height) { Width = width; Height = height; }
        public CGSize(double width, double height) { Width = (nfloat)width; Height = (nfloat)height; }
        public static readonly CGSize Empty;
        public bool IsEmpty => Width == 0 && Height == 0;
        public static implicit operator CGSize(SizeF s) => new CGSize(s.Width, s.Height);
        public override string ToString() => FormattableString.Invariant($"{{Width={Width}, Height={Height}}}");
    }

    public struct CGRect
    {
        public CGPoint Location;
        public CGSize Size;
        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height) { Location = new CGPoint(x, y); Size = new CGSize(width, height); }
        public CGRect(double x, double y, double width, double height) { Location = new CGPoint(x, y); Size = new CGSize(width, height); }
        public CGRect(CGPoint location, CGSize size) { Location = location; Size = size; }
        public static readonly CGRect Empty;
        public nfloat X { get => Location.X; set => Location.X = value; }
        public nfloat Y { get => Location.Y; set => Location.Y = value; }
        public nfloat Width { get => Size.Width; set => Size.Width = value; }
        public nfloat Height { get => Size.Height; set => Size.Height = value; }
        public nfloat Top => Y;
        public nfloat Right => X + Width;
        public nfloat Bottom => Y + Height;
        public static implicit operator CGRect(RectangleF r) => new CGRect(r.X, r.Y, r.Width, r.Height);
        public override string ToString() => FormattableString.Invariant($"{{X={X},Y={Y},Width={Width},Height={Height}}}");
    }

    public class CGColor
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha) { Components = new[] { red, green, blue, alpha }; }
        public nfloat[] Components { get; }
        public override string ToString() => string.Join(",", Array.ConvertAll(Components, c => ((double)c).ToString("0.###", CultureInfo.InvariantCulture)));
    }

    public class CGImage
    {
        /// <summary>
        /// Only records the given size and bytes; nothing is decoded or checked, whereas a real
        /// CGImage is built from a data provider with a pixel format.
        /// </summary>
        public CGImage(nint width, nint height, byte[] data = null) { Width = width; Height = height; Data = data; }
        public nint Width { get; }
        public nint Height { get; }
        internal byte[] Data { get; }
    }
}
