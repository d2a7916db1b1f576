// Stand-in for Windows.ApplicationModel: the package's identity comes from the hosting app's
// Package.appxmanifest in the output folder.
using System.IO;
using System.Xml.Linq;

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
