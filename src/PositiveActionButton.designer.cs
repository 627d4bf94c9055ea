using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	partial class PositiveActionButton
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
