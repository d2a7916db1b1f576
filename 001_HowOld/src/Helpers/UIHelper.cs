using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;

namespace HowOld.Helpers
{
    public static class UIHelper
    {
        /// <summary>
        /// The picture's pixel width and height. A file that is no picture gives (0, 0), so the
        /// caller's own error handling meets it when the picture is read for display.
        /// </summary>
        public static async Task<Tuple<int, int>> GetImageInfoForRendering(StorageFile file)
        {
            try
            {
                using (var stream = await file.OpenReadAsync())
                {
                    var decoder = await BitmapDecoder.CreateAsync(stream);
                    return Tuple.Create((int)decoder.PixelWidth, (int)decoder.PixelHeight);
                }
            }
            catch (Exception)
            {
                return Tuple.Create(0, 0);
            }
        }

        /// <summary>
        /// Scales each face's rectangle from source pixels into the maxSize-by-maxSize display box,
        /// where the picture keeps its aspect and is centred. Example: a 400x200 picture in a
        /// 300 box is shown at 300x150 from y 75, so a face at 40, 30 lands at 30, 97.
        /// </summary>
        public static IEnumerable<Helper.Face> CalculateFaceRectangleForRendering(IEnumerable<Microsoft.ProjectOxford.Face.Contract.Face> faces, int maxSize, Tuple<int, int> imageInfo)
        {
            double scale = Math.Min((double)maxSize / imageInfo.Item1, (double)maxSize / imageInfo.Item2);
            double offsetX = (maxSize - imageInfo.Item1 * scale) / 2;
            double offsetY = (maxSize - imageInfo.Item2 * scale) / 2;
            foreach (var face in faces)
            {
                yield return new Helper.Face()
                {
                    Left = (int)(face.FaceRectangle.Left * scale + offsetX),
                    Top = (int)(face.FaceRectangle.Top * scale + offsetY),
                    Width = (int)(face.FaceRectangle.Width * scale),
                    Height = (int)(face.FaceRectangle.Height * scale),
                    FaceId = face.FaceId.ToString(),
                    Gender = face.Attributes.Gender,
                    Age = string.Format("{0:#} years old", face.Attributes.Age),
                };
            }
        }
    }
}
