// Stand-in for Windows.Storage and its pickers: storage is the file system, and ms-appx:///X is
// the file X in the app's output folder.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;

namespace Windows.Storage
{
    /// <summary>
    /// Only two of the real enum's four values are here; ReplaceExisting and FailIfExists are
    /// missing.
    /// </summary>
    public enum CreationCollisionOption
    {
        GenerateUniqueName,
        OpenIfExists
    }

    public enum FileAccessMode
    {
        Read,
        ReadWrite
    }

    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public string Name
        {
            get { return global::System.IO.Path.GetFileName(Path); }
        }

        internal static string AppPath(global::System.Uri uri)
        {
            return global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, global::System.Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/')));
        }

        public static Task<StorageFile> GetFileFromApplicationUriAsync(global::System.Uri uri)
        {
            string path = AppPath(uri);
            if (!File.Exists(path))
                throw new FileNotFoundException("No such file in the package.", path);
            return Task.FromResult(new StorageFile(path));
        }

        public Task<IRandomAccessStreamWithContentType> OpenReadAsync()
        {
            return Task.FromResult<IRandomAccessStreamWithContentType>(new RandomAccessFileStream(File.OpenRead(Path)));
        }

        public Task<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            Stream stream = accessMode == FileAccessMode.Read ? File.OpenRead(Path) : File.Open(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            return Task.FromResult<IRandomAccessStream>(new RandomAccessFileStream(stream));
        }
    }

    public sealed class StorageFolder
    {
        readonly string path;

        internal StorageFolder(string path)
        {
            this.path = path;
            Directory.CreateDirectory(path);
        }

        public Task<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options)
        {
            // The collision option is ignored, so an existing folder is reused even for
            // GenerateUniqueName, where the real call would pick a new name.
            return Task.FromResult(new StorageFolder(Path.Combine(path, desiredName)));
        }

        /// <summary>GenerateUniqueName adds " (2)", " (3)" ... before the extension of a name that is taken.</summary>
        public Task<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            string file = Path.Combine(path, desiredName);
            for (int i = 2; options == CreationCollisionOption.GenerateUniqueName && File.Exists(file); i++)
                file = Path.Combine(path, Path.GetFileNameWithoutExtension(desiredName) + " (" + i + ")" + Path.GetExtension(desiredName));
            File.Open(file, FileMode.OpenOrCreate).Dispose();
            return Task.FromResult(new StorageFile(file));
        }
    }

    public sealed class ApplicationData
    {
        static readonly ApplicationData current = new ApplicationData();

        public static ApplicationData Current
        {
            get { return current; }
        }

        /// <summary>A folder in the system temp folder named after the package.</summary>
        public StorageFolder TemporaryFolder
        {
            get { return new StorageFolder(Path.Combine(Path.GetTempPath(), Package.Current.Id.Name)); }
        }
    }

    public static class FileIO
    {
        public static Task<IBuffer> ReadBufferAsync(StorageFile file)
        {
            return Task.FromResult<IBuffer>(new Buffer(File.ReadAllBytes(file.Path)));
        }
    }
}

namespace Windows.Storage.Pickers
{
    public enum PickerLocationId
    {
        PicturesLibrary
    }

    public enum PickerViewMode
    {
        List,
        Thumbnail
    }

    public sealed class FileOpenPicker
    {
        public FileOpenPicker()
        {
            FileTypeFilter = new List<string>();
        }

        public IList<string> FileTypeFilter { get; private set; }
        public PickerLocationId SuggestedStartLocation { get; set; }
        public PickerViewMode ViewMode { get; set; }

        /// <summary>
        /// The phone host asks for the file after the current action; the app gets it through
        /// Application.OnActivated.
        /// </summary>
        public void PickSingleFileAndContinue()
        {
            PhoneHost.Picker = this;
        }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStreamForRead(this IRandomAccessStream stream)
        {
            return ((RandomAccessFileStream)stream).Stream;
        }
    }

    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForReadAsync(this StorageFile file)
        {
            return Task.FromResult<Stream>(File.OpenRead(file.Path));
        }
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static byte[] ToArray(this IBuffer source)
        {
            return (byte[])((global::Windows.Storage.Streams.Buffer)source).Bytes.Clone();
        }
    }
}
