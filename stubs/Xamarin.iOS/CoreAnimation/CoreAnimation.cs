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
        public CGColor BackgroundColor { get; set; }
        /// <summary>
        /// BorderColor and ShadowColor start null and ShadowRadius starts at 0 here; Core Animation
        /// defaults both colors to opaque black and the radius to 3.
        /// </summary>
        public CGColor BorderColor { get; set; }
        public nfloat BorderWidth { get; set; }
        public nfloat CornerRadius { get; set; }
        public bool MasksToBounds { get; set; }
        public CGColor ShadowColor { get; set; }
        public float ShadowOpacity { get; set; }
        public nfloat ShadowRadius { get; set; }
        public CGSize ShadowOffset { get; set; } = new CGSize(0, -3);
        public CALayer SuperLayer { get; private set; }
        public void AddSublayer(CALayer layer) { layer.RemoveFromSuperLayer(); sublayers.Add(layer); layer.SuperLayer = this; }
        public void RemoveFromSuperLayer() { SuperLayer?.sublayers.Remove(this); SuperLayer = null; }
    }
}
