/*
 * Gathers the device ID, language and version values that LogAgent stamps on each log item. It
 * reads them from the platform's hardware identification, application languages and package
 * identity.
 */
using System;
using Windows.ApplicationModel;
using Windows.Globalization;
using Windows.Storage.Streams;
using Windows.System.Profile;

namespace Logger
{
    class LogHelper
    {
        /// <summary>
        /// Hex-encodes the package-specific hardware token ID: bytes 0x0A, 0xFF become "0A-FF" from
        /// BitConverter and then "0AFF".
        /// </summary>
        public static string GetUniqueDeviceId()
        {
            var hardwareToken = HardwareIdentification.GetPackageSpecificToken(null);
            var hardwareID = hardwareToken.Id;

            var dataReader = DataReader.FromBuffer(hardwareID);
            byte[] bytes = new byte[hardwareID.Length];
            dataReader.ReadBytes(bytes);
            string ID = BitConverter.ToString(bytes);
            return ID.Replace("-", "");
        }

        /// <summary>
        /// Takes the first application language in lower case and maps "zh-hans-cn" to "zh-cn";
        /// returns null when the list is empty.
        /// </summary>
        public static string GetPreferredLanguage()
        {
            var preferredLanguage = ApplicationLanguages.Languages;

            if (preferredLanguage.Count >= 1)
            {
                string lang = preferredLanguage[0].ToLower();
                if (lang == "zh-hans-cn")
                    return "zh-cn";

                return lang;
            }

            return null;
        }

        /// <summary>
        /// Formats the package version as Major.Minor.Build.Revision, for example 1.2.3.0.
        /// </summary>
        public static string GetVersionString()
        {
            return string.Format("{0}.{1}.{2}.{3}",
            Package.Current.Id.Version.Major,
            Package.Current.Id.Version.Minor,
            Package.Current.Id.Version.Build,
            Package.Current.Id.Version.Revision);
        }
    }
}
