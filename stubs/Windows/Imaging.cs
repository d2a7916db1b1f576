// Stand-in for the Windows Runtime's imaging: pictures are decoded with StbImageSharp and PNG is
// written with StbImageWriteSharp; the renderer only draws the first picture inside an element.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Windows.Graphics.Display
{
    public sealed class DisplayInformation
    {
        public static DisplayInformation GetForCurrentView()
        {
            return new DisplayInformation();
        }

        public float LogicalDpi
        {
            // This is always 96 here; the real value is the display's logical DPI, which differs
            // between devices.
            get { return 96; }
        }
    }
}

namespace Windows.Graphics.Imaging
{
    public enum BitmapPixelFormat
    {
        Bgra8
    }

    public enum BitmapAlphaMode
    {
        Premultiplied
    }

    public enum PngFilterMode
    {
        Adaptive
    }

    public sealed class BitmapTypedValue
    {
        public BitmapTypedValue(object value, PropertyType type)
        {
            Value = value;
            Type = type;
        }

        public object Value { get; private set; }
        public PropertyType Type { get; private set; }
    }

    public sealed class BitmapPropertySet : Dictionary<string, BitmapTypedValue>
    {
    }

    public sealed class BitmapDecoder
    {
        public uint PixelWidth { get; private set; }
        public uint PixelHeight { get; private set; }

        public static Task<BitmapDecoder> CreateAsync(IRandomAccessStream stream)
        {
            StbImageSharp.ImageInfo? info = StbImageSharp.ImageInfo.FromStream(((RandomAccessFileStream)stream).Stream);
            if (info == null)
                throw new ArgumentException("The stream holds no picture.");
            return Task.FromResult(new BitmapDecoder { PixelWidth = (uint)info.Value.Width, PixelHeight = (uint)info.Value.Height });
        }
    }

    /// <summary>Writes PNG only.</summary>
    public sealed class BitmapEncoder
    {
        global::System.IO.Stream stream;
        byte[] pixels;
        int width;
        int height;

        public static Guid PngEncoderId
        {
            get { return new Guid("6b7347e8-3c1f-4c3b-a0d5-2e1f8c0e6d37"); }
        }

        public static Task<BitmapEncoder> CreateAsync(Guid encoderId, IRandomAccessStream stream, IEnumerable<KeyValuePair<string, BitmapTypedValue>> encodingOptions)
        {
            // The encoder id and the encoding options are ignored, so the output is PNG whatever
            // id is passed.
            return Task.FromResult(new BitmapEncoder { stream = ((RandomAccessFileStream)stream).Stream });
        }

        public void SetPixelData(BitmapPixelFormat pixelFormat, BitmapAlphaMode alphaMode, uint width, uint height, double dpiX, double dpiY, byte[] pixels)
        {
            // The pixel format, alpha mode and both DPI values are ignored; the real encoder
            // writes the DPI into the file, and FlushAsync here always treats the pixels as
            // premultiplied BGRA.
            this.pixels = pixels;
            this.width = (int)width;
            this.height = (int)height;
        }

        /// <summary>Turns premultiplied BGRA into straight RGBA and writes it as PNG.</summary>
        public Task FlushAsync()
        {
            var rgba = new byte[pixels.Length];
            for (int i = 0; i + 3 < pixels.Length; i += 4)
            {
                int alpha = pixels[i + 3];
                for (int c = 0; c < 3; c++)
                    rgba[i + c] = (byte)(alpha == 0 ? 0 : Math.Min(255, pixels[i + 2 - c] * 255 / alpha));
                rgba[i + 3] = (byte)alpha;
            }
            new StbImageWriteSharp.ImageWriter().WritePng(rgba, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            stream.Flush();
            return Task.CompletedTask;
        }
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    public sealed class BitmapImage : ImageSource
    {
        internal byte[] Rgba;

        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }

        public void SetSource(IRandomAccessStream streamSource)
        {
            var picture = StbImageSharp.ImageResult.FromStream(((RandomAccessFileStream)streamSource).Stream, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
            Rgba = picture.Data;
            PixelWidth = picture.Width;
            PixelHeight = picture.Height;
        }
    }

    public sealed class RenderTargetBitmap : ImageSource
    {
        byte[] pixels = new byte[0];

        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }

        /// <summary>Draws the first picture found inside the element at its pixel size, as premultiplied BGRA8.</summary>
        public Task RenderAsync(UIElement element)
        {
            BitmapImage picture = FirstPicture(element);
            // When no picture is found, nothing is drawn, and the width, height and pixels keep
            // their earlier values.
            if (picture != null)
            {
                PixelWidth = picture.PixelWidth;
                PixelHeight = picture.PixelHeight;
                pixels = new byte[picture.Rgba.Length];
                for (int i = 0; i < pixels.Length; i += 4)
                {
                    int alpha = picture.Rgba[i + 3];
                    for (int c = 0; c < 3; c++)
                        pixels[i + c] = (byte)(picture.Rgba[i + 2 - c] * alpha / 255);
                    pixels[i + 3] = (byte)alpha;
                }
            }
            return Task.CompletedTask;
        }

        static BitmapImage FirstPicture(UIElement element)
        {
            var image = element as Image;
            var picture = image == null ? null : image.Source as BitmapImage;
            if (picture != null && picture.Rgba != null)
                return picture;
            foreach (UIElement child in element.Inner)
            {
                picture = child == null ? null : FirstPicture(child);
                if (picture != null)
                    return picture;
            }
            return null;
        }

        public Task<IBuffer> GetPixelsAsync()
        {
            return Task.FromResult<IBuffer>(new Windows.Storage.Streams.Buffer(pixels));
        }
    }
}
