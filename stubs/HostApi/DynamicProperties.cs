// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NationalInstruments.DynamicProperties
{
    /// <summary>
    /// Reads the host's readable versions, such as "5.1.0f0".
    /// </summary>
    public static class VersionExtensions
    {
        // Major.minor.build, a release letter, then the build number that becomes the revision.
        private static readonly Regex _readableVersion = new Regex(@"^(\d+)\.(\d+)\.(\d+)[a-z](\d+)$");

        /// <summary>
        /// Parses <paramref name="version"/>: "5.1.0f0" gives 5.1.0.0 and "9.10.0f685" gives 9.10.0.685.
        /// </summary>
        /// <exception cref="FormatException">The string has another form.</exception>
        public static Version Parse(string version)
        {
            Match match = _readableVersion.Match(version);
            if (!match.Success)
            {
                throw new FormatException($"'{version}' is not a version such as 5.1.0f0.");
            }

            int Part(int group) => int.Parse(match.Groups[group].Value, CultureInfo.InvariantCulture);
            return new Version(Part(1), Part(2), Part(3), Part(4));
        }
    }
}
