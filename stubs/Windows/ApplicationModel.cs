// Stand-in for Windows.ApplicationModel: the package identity from the hosting app's
// Package.appxmanifest, activation arguments, the phone's mail composer and the string resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.Globalization;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Windows.ApplicationModel
{
    public sealed class Package
    {
        static Package current;

        public static Package Current
        {
            get { return current ?? (current = new Package()); }
        }

        public PackageId Id { get; private set; }

        /// <summary>
        /// The identity comes from Package.appxmanifest in the app's output folder, while the real
        /// Package.Current reads the identity of the installed package.
        /// </summary>
        Package()
        {
            var manifest = XDocument.Load(Path.Combine(global::System.AppContext.BaseDirectory, "Package.appxmanifest"));
            XElement identity = manifest.Root.Element(manifest.Root.Name.Namespace + "Identity");
            var version = global::System.Version.Parse((string)identity.Attribute("Version"));
            Id = new PackageId
            {
                Name = (string)identity.Attribute("Name"),
                Version = new PackageVersion
                {
                    Major = (ushort)version.Major,
                    Minor = (ushort)version.Minor,
                    Build = (ushort)version.Build,
                    Revision = (ushort)version.Revision
                }
            };
        }
    }

    public sealed class PackageId
    {
        public string Name { get; internal set; }
        public PackageVersion Version { get; internal set; }
    }

    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }
}

namespace Windows.ApplicationModel.Activation
{
    public enum ActivationKind
    {
        Launch,
        File,
        PickFileContinuation
    }

    public interface IActivatedEventArgs
    {
        ActivationKind Kind { get; }
    }

    /// <summary>
    /// Only Kind is given here; the real launch arguments also carry Arguments and TileId.
    /// </summary>
    public sealed class LaunchActivatedEventArgs : IActivatedEventArgs
    {
        public ActivationKind Kind
        {
            get { return ActivationKind.Launch; }
        }
    }

    public sealed class FileActivatedEventArgs : IActivatedEventArgs
    {
        internal FileActivatedEventArgs(IReadOnlyList<StorageFile> files)
        {
            Files = files;
        }

        public ActivationKind Kind
        {
            get { return ActivationKind.File; }
        }

        public IReadOnlyList<StorageFile> Files { get; private set; }
    }

    public sealed class FileOpenPickerContinuationEventArgs : IActivatedEventArgs
    {
        internal FileOpenPickerContinuationEventArgs(IReadOnlyList<StorageFile> files)
        {
            Files = files;
        }

        public ActivationKind Kind
        {
            get { return ActivationKind.PickFileContinuation; }
        }

        public IReadOnlyList<StorageFile> Files { get; private set; }
    }

    /// <summary>
    /// This class is empty in the stub; the real one implements IActivatedEventArgs and carries the
    /// activating Uri.
    /// </summary>
    public sealed class ProtocolActivatedEventArgs
    {
    }
}

namespace Windows.ApplicationModel.Email
{
    public sealed class EmailMessage
    {
        public EmailMessage()
        {
            Attachments = new List<EmailAttachment>();
        }

        public IList<EmailAttachment> Attachments { get; private set; }
        public string Body { get; set; }
        public string Subject { get; set; }
    }

    public sealed class EmailAttachment
    {
        public EmailAttachment(string fileName, RandomAccessStreamReference data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; set; }
        public RandomAccessStreamReference Data { get; set; }
    }

    public static class EmailManager
    {
        /// <summary>The phone's mail composer stand-in: prints what it receives.</summary>
        public static Task ShowComposeNewEmailAsync(EmailMessage message)
        {
            Console.WriteLine("Mail: subject \"{0}\", body \"{1}\", attachments {2}", message.Subject, message.Body,
                string.Join(", ", message.Attachments.Select(a => a.FileName + " (" + a.Data.Stream.Stream.Length + " bytes)")));
            return Task.CompletedTask;
        }
    }
}

namespace Windows.ApplicationModel.Resources
{
    /// <summary>Reads Strings/LANGUAGE/Resources.resw: the first preferred language that has one, else en-US.</summary>
    public sealed class ResourceLoader
    {
        readonly XElement resources;

        public ResourceLoader()
        {
            string folder = Path.Combine(global::System.AppContext.BaseDirectory, "Strings");
            string language = ApplicationLanguages.Languages.FirstOrDefault(l => File.Exists(Path.Combine(folder, l, "Resources.resw"))) ?? "en-US";
            resources = XElement.Load(Path.Combine(folder, language, "Resources.resw"));
        }

        public string GetString(string resource)
        {
            XElement data = resources.Elements("data").FirstOrDefault(d => (string)d.Attribute("name") == resource);
            return data == null ? "" : (string)data.Element("value");
        }
    }
}
