/*
 * Pairs an analysed image file with the face array returned for it; both are set once by the
 * constructor and are read-only from outside.
 */
using Microsoft.ProjectOxford.Face.Contract;
using Windows.Storage;

namespace HowOld.Models
{
    public class FaceDetectResult
    {
        public Face[] Faces { get; private set; }

        public StorageFile File { get; private set; }

        public FaceDetectResult(StorageFile file, Microsoft.ProjectOxford.Face.Contract.Face[] faces)
        {
            this.Faces = faces;
            this.File = file;
        }
    }
}
