// Stand-in for the Valvovo.Net host framework (Valvovo.Net.Localization, images): the real framework and its image library
// are not available here. Only the members this module calls. Kept apart from the texts so that they run without WPF.
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Valvovo.Net.Localization
{
    public static partial class Localizer
    {
        /// <summary>
        /// The image of the given name from the host's image library. That library is not here, so every name gets
        /// the same blank (transparent) 16x16 image; it is frozen, so any thread may use it.
        /// </summary>
        public static ImageSource GetImageSource(string name)
        {
            return BlankImage.Value;
        }

        private static class BlankImage
        {
            private const int Size = 16;

            public static readonly ImageSource Value = Create();

            private static ImageSource Create()
            {
                int stride = Size * 4;
                BitmapSource bitmap = BitmapSource.Create(Size, Size, 96, 96, PixelFormats.Bgra32, null, new byte[stride * Size], stride);
                bitmap.Freeze();
                return bitmap;
            }
        }
    }
}
