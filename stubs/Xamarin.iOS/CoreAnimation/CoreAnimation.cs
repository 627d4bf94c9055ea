// Stand-in for CoreAnimation (Xamarin.iOS): layers keep their values; nothing is drawn.
using System.Collections.Generic;
using CoreGraphics;
using Foundation;

namespace CoreAnimation
{
    public class CALayer : NSObject
    {
        readonly List<CALayer> sublayers = new List<CALayer>();
        public CALayer() { }
        public CGRect Frame { get; set; }
        public CGRect Bounds { get => new CGRect(0, 0, Frame.Width, Frame.Height); set => Frame = new CGRect(Frame.Location, value.Size); }
        public CGColor BackgroundColor { get; set; }
        public CGColor BorderColor { get; set; }
        public nfloat BorderWidth { get; set; }
        public nfloat CornerRadius { get; set; }
        public bool MasksToBounds { get; set; }
        public CGColor ShadowColor { get; set; }
        public float ShadowOpacity { get; set; }
        public nfloat ShadowRadius { get; set; }
        public CGSize ShadowOffset { get; set; } = new CGSize(0, -3);
        public float Opacity { get; set; } = 1;
        public bool Hidden { get; set; }
        public nfloat ZPosition { get; set; }
        public CALayer SuperLayer { get; private set; }
        public CALayer[] Sublayers => sublayers.ToArray();
        public void AddSublayer(CALayer layer) { layer.RemoveFromSuperLayer(); sublayers.Add(layer); layer.SuperLayer = this; }
        public void InsertSublayer(CALayer layer, int index) { layer.RemoveFromSuperLayer(); sublayers.Insert(System.Math.Min(index, sublayers.Count), layer); layer.SuperLayer = this; }
        public void RemoveFromSuperLayer() { SuperLayer?.sublayers.Remove(this); SuperLayer = null; }
        public void SetNeedsDisplay() { }
    }
}
