/*
 * Runs face detection on an image file and wraps the detected faces, together with that file, in a
 * FaceDetectResult. Errors from opening the file or from detection propagate to the caller.
 */
using System;
using System.Threading.Tasks;
using Microsoft.ProjectOxford.Face;
using HowOld.Models;
using Windows.Storage;
using System.IO;
using Windows.Storage.Streams;

namespace HowOld.Helpers
{
    public static class FaceHelper
    {
        public static async Task<FaceDetectResult> DetectAsync(StorageFile file)
        {
            var client = new FaceServiceClient("YOUR_FACE_API_KEY");

            Microsoft.ProjectOxford.Face.Contract.Face[] faces = null;
            IRandomAccessStreamWithContentType fileStream = null;

            try
            {
                fileStream = await file.OpenReadAsync();
                faces = await client.DetectAsync(fileStream.AsStreamForRead(), true, true, true, true);
            }
            finally
            {
                // The stream is released here whether detection succeeds or throws. The null check
                // covers an OpenReadAsync failure, when no stream was opened.
                if (fileStream != null) 
                    fileStream.Dispose();
            }
            return new FaceDetectResult(file, faces);
        }
    }
}
