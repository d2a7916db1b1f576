// Stand-in for the face-detection service client (Microsoft.ProjectOxford.Face): the faces are
// read from the picture's own comment (a PNG tEXt "Comment" chunk or a JPEG COM segment), one
// line per face: "face LEFT TOP WIDTH HEIGHT GENDER AGE".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.ProjectOxford.Face.Contract;

namespace Microsoft.ProjectOxford.Face
{
    public class FaceServiceClient
    {
        /// <summary>
        /// The subscription key is ignored in this stub, unlike the real client, which sends it
        /// with its requests to the face service.
        /// </summary>
        public FaceServiceClient(string subscriptionKey)
        {
        }

        /// <summary>
        /// This stub never calls the service. It reads the faces from the picture's own comment
        /// lines, and it ignores analyzesFaceLandmarks and analyzesHeadPose, unlike the real
        /// client, which passes these options to the service.
        /// </summary>
        public async Task<Contract.Face[]> DetectAsync(Stream imageStream, bool analyzesFaceLandmarks, bool analyzesAge, bool analyzesGender, bool analyzesHeadPose)
        {
            MemoryStream buffer = new MemoryStream();
            await imageStream.CopyToAsync(buffer);
            List<Contract.Face> faces = new List<Contract.Face>();
            foreach (string line in ReadComment(buffer.ToArray()).Split('\n'))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 7 || parts[0] != "face")
                {
                    continue;
                }
                Contract.Face face = new Contract.Face();
                face.FaceId = Guid.NewGuid();
                face.FaceRectangle = new FaceRectangle
                {
                    Left = int.Parse(parts[1], CultureInfo.InvariantCulture),
                    Top = int.Parse(parts[2], CultureInfo.InvariantCulture),
                    Width = int.Parse(parts[3], CultureInfo.InvariantCulture),
                    Height = int.Parse(parts[4], CultureInfo.InvariantCulture)
                };
                face.Attributes = new FaceAttribute();
                if (analyzesAge)
                {
                    face.Attributes.Age = double.Parse(parts[6], CultureInfo.InvariantCulture);
                }
                if (analyzesGender)
                {
                    face.Attributes.Gender = parts[5];
                }
                faces.Add(face);
            }
            return faces.ToArray();
        }

        /// <summary>
        /// The texts of a PNG's tEXt chunks with keyword Comment, or of a JPEG's COM segments.
        /// </summary>
        static string ReadComment(byte[] data)
        {
            StringBuilder comment = new StringBuilder();
            if (data.Length > 8 && data[0] == 0x89 && Encoding.ASCII.GetString(data, 1, 3) == "PNG")
            {
                // Chunks: 4-byte big-endian length, 4-byte type, data, 4-byte CRC.
                for (int position = 8; position + 8 <= data.Length; )
                {
                    int length = (data[position] << 24) | (data[position + 1] << 16) | (data[position + 2] << 8) | data[position + 3];
                    string type = Encoding.ASCII.GetString(data, position + 4, 4);
                    string text = Encoding.Latin1.GetString(data, position + 8, length);
                    if (type == "tEXt" && text.StartsWith("Comment\0"))
                    {
                        comment.Append(text.Substring(8)).Append('\n');
                    }
                    position += 12 + length;
                }
                return comment.ToString();
            }
            if (data.Length > 2 && data[0] == 0xFF && data[1] == 0xD8)
            {
                // Segments up to the image data: marker, 2-byte big-endian length that counts itself.
                for (int position = 2; position + 4 <= data.Length && data[position + 1] != 0xDA; )
                {
                    int length = (data[position + 2] << 8) | data[position + 3];
                    if (data[position + 1] == 0xFE)
                    {
                        comment.Append(Encoding.Latin1.GetString(data, position + 4, length - 2)).Append('\n');
                    }
                    position += 2 + length;
                }
                return comment.ToString();
            }
            throw new InvalidDataException("The service could not read the image.");
        }
    }
}

namespace Microsoft.ProjectOxford.Face.Contract
{
    public class Face
    {
        public Guid FaceId { get; set; }

        public FaceRectangle FaceRectangle { get; set; }

        public FaceAttribute Attributes { get; set; }
    }

    public class FaceRectangle
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }

    public class FaceAttribute
    {
        public string Gender { get; set; }

        public double Age { get; set; }
    }
}
