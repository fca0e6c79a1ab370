// Stands in for the host's UI framework (Poseidon.Libs.UI.poSysUI): resized copies of images, made
// once per key and size.
using System.Collections.Generic;
using System.Drawing;

namespace Poseidon.Libs.UI
{
	public static class poSysUI
	{
		static readonly Dictionary<string, Image> cache = new Dictionary<string, Image>();

		public static Image ResizeBitmapCache(string cacheKey, Image source, int width, int height)
		{
			string key = cacheKey + "|" + width + "x" + height;
			Image image;
			lock (cache)
			{
				if (!cache.TryGetValue(key, out image))
				{
					image = new Bitmap(source, width, height);
					cache[key] = image;
				}
			}
			return image;
		}
	}
}
