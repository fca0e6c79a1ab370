// Stands in for the host's UI framework (its image resources: Poseidon.Libs.GlobalResources and
// Hercules.Libs.Base.NonResources): blank placeholder bitmaps under the names the forms use.
using System.Drawing;

namespace Poseidon.Libs.GlobalResources
{
	public static class poEpsilonResources
	{
		public static Bitmap Reload_PKA040305 { get; } = new Bitmap(16, 16);
		public static Bitmap ZoomIn_PKA040003__2_ { get; } = new Bitmap(16, 16);
		public static Bitmap Execute_PKA040019 { get; } = new Bitmap(20, 20);
	}
}

namespace Hercules.Libs.Base
{
	public static class NonResources
	{
		public static Bitmap square_8 { get; } = new Bitmap(8, 8);
	}
}
