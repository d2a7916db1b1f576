/*
 * Launches a picker for JPEG or PNG images, and renders a XAML element into a PNG saved under a
 * history folder in the app's temporary storage. The capture returns the new file, or null if any
 * step throws.
 */
using HowOld.Models;
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace HowOld.Helpers
{
    public static class Functions
    {
        public static void PickImage()
        {
            FileOpenPicker openPicker = new FileOpenPicker();
            openPicker.FileTypeFilter.Add(".jpg");
            openPicker.FileTypeFilter.Add(".png");
            openPicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
            openPicker.ViewMode = PickerViewMode.Thumbnail;
            // Nothing is returned here: the chosen file reaches the app later through its
            // continuation activation, so the caller must pick it up there.
            openPicker.PickSingleFileAndContinue();
        }

        public static async Task<StorageFile> CaptureUIElementAsHistory(UIElement toRender)
        {
            StorageFile result = null;
            try
            {
                RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap();
                await renderTargetBitmap.RenderAsync(toRender);
                // Pixels come back as BGRA8 with premultiplied alpha, which is why the encoder
                // below is given exactly that format.
                IBuffer buffer = await renderTargetBitmap.GetPixelsAsync();
                StorageFolder folder = await ApplicationData.Current.TemporaryFolder.CreateFolderAsync("history", CreationCollisionOption.OpenIfExists);
                // The hh pattern is a 12-hour clock, so captures at 3 AM and 3 PM on the same day
                // both produce hour 03; GenerateUniqueName adds a suffix instead of overwriting.
                StorageFile file = await folder.CreateFileAsync(DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss") + ".png", CreationCollisionOption.GenerateUniqueName);
                using (IRandomAccessStream accessStream = await file.OpenAsync(FileAccessMode.ReadWrite))
                {
                    BitmapPropertySet propertySet = new BitmapPropertySet();
                    BitmapTypedValue filterOption = new BitmapTypedValue(PngFilterMode.Adaptive, Windows.Foundation.PropertyType.UInt8);
                    BitmapTypedValue interlaceOption = new BitmapTypedValue(true, Windows.Foundation.PropertyType.Boolean);
                    propertySet.Add("FilterOption", filterOption);
                    propertySet.Add("InterlaceOption", interlaceOption);
                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, accessStream, propertySet);
                    // Size comes from the rendered bitmap's pixel dimensions, not the element's
                    // layout size, and both DPI values use the current view's logical DPI.
                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied,
                        (uint)renderTargetBitmap.PixelWidth,
                        (uint)renderTargetBitmap.PixelHeight,
                        DisplayInformation.GetForCurrentView().LogicalDpi,
                        DisplayInformation.GetForCurrentView().LogicalDpi,
                        buffer.ToArray());
                    // Flushing writes the encoded PNG to the stream before the using block
                    // disposes it.
                    await encoder.FlushAsync();
                }
                result = file;
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }
    }
}
