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
        public bool IsEmpty => X == 0 && Y == 0;
        public static implicit operator CGPoint(PointF p) => new CGPoint(p.X, p.Y);
        public static implicit operator CGPoint(Point p) => new CGPoint(p.X, p.Y);
        public static bool operator ==(CGPoint a, CGPoint b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(CGPoint a, CGPoint b) => !(a == b);
        public override bool Equals(object o) => o is CGPoint p && p == this;
        public override int GetHashCode() => HashCode.Combine(X, Y);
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
        public static implicit operator CGSize(Size s) => new CGSize(s.Width, s.Height);
        public static bool operator ==(CGSize a, CGSize b) => a.Width == b.Width && a.Height == b.Height;
        public static bool operator !=(CGSize a, CGSize b) => !(a == b);
        public override bool Equals(object o) => o is CGSize s && s == this;
        public override int GetHashCode() => HashCode.Combine(Width, Height);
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
        public nfloat Left => X;
        public nfloat Top => Y;
        public nfloat Right => X + Width;
        public nfloat Bottom => Y + Height;
        public nfloat GetMinX() => X;
        public nfloat GetMinY() => Y;
        public nfloat GetMidX() => X + Width / 2;
        public nfloat GetMidY() => Y + Height / 2;
        public nfloat GetMaxX() => X + Width;
        public nfloat GetMaxY() => Y + Height;
        public bool IsEmpty => Width <= 0 || Height <= 0;
        public bool Contains(CGPoint p) => p.X >= X && p.X < Right && p.Y >= Y && p.Y < Bottom;
        public bool IntersectsWith(CGRect r) => r.X < Right && X < r.Right && r.Y < Bottom && Y < r.Bottom;
        public CGRect Inset(nfloat dx, nfloat dy) => new CGRect(X + dx, Y + dy, Width - 2 * dx, Height - 2 * dy);
        public static implicit operator CGRect(RectangleF r) => new CGRect(r.X, r.Y, r.Width, r.Height);
        public static implicit operator CGRect(Rectangle r) => new CGRect(r.X, r.Y, r.Width, r.Height);
        public static bool operator ==(CGRect a, CGRect b) => a.Location == b.Location && a.Size == b.Size;
        public static bool operator !=(CGRect a, CGRect b) => !(a == b);
        public override bool Equals(object o) => o is CGRect r && r == this;
        public override int GetHashCode() => HashCode.Combine(Location, Size);
        public override string ToString() => FormattableString.Invariant($"{{X={X},Y={Y},Width={Width},Height={Height}}}");
    }

    public struct CGAffineTransform
    {
        public nfloat xx, yx, xy, yy, x0, y0;
        public CGAffineTransform(nfloat xx, nfloat yx, nfloat xy, nfloat yy, nfloat x0, nfloat y0) { this.xx = xx; this.yx = yx; this.xy = xy; this.yy = yy; this.x0 = x0; this.y0 = y0; }
        public static CGAffineTransform MakeIdentity() => new CGAffineTransform(1, 0, 0, 1, 0, 0);
        public static CGAffineTransform MakeScale(nfloat sx, nfloat sy) => new CGAffineTransform(sx, 0, 0, sy, 0, 0);
        public static CGAffineTransform MakeTranslation(nfloat tx, nfloat ty) => new CGAffineTransform(1, 0, 0, 1, tx, ty);
        public static CGAffineTransform MakeRotation(nfloat angle) => new CGAffineTransform((nfloat)Math.Cos(angle), (nfloat)Math.Sin(angle), (nfloat)(-Math.Sin(angle)), (nfloat)Math.Cos(angle), 0, 0);
        public bool IsIdentity => xx == 1 && yx == 0 && xy == 0 && yy == 1 && x0 == 0 && y0 == 0;
    }

    public class CGColor
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha) { Components = new[] { red, green, blue, alpha }; }
        public CGColor(nfloat red, nfloat green, nfloat blue) : this(red, green, blue, 1) { }
        public nfloat[] Components { get; }
        public nfloat Alpha => Components[3];
        public override string ToString() => string.Join(",", Array.ConvertAll(Components, c => ((double)c).ToString("0.###", CultureInfo.InvariantCulture)));
    }

    public class CGImage
    {
        public CGImage(nint width, nint height, byte[] data = null) { Width = width; Height = height; Data = data; }
        public nint Width { get; }
        public nint Height { get; }
        internal byte[] Data { get; }
    }
}
