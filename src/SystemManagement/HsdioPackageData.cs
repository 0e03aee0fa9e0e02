/*
 * Holds three driver package descriptions, each built once at type initialization by the builder's
 * fluent chain and marked as required. Two of them share one package id and split it by platform
 * and minimum version. The third is a separate runtime-core package that applies only to
 * desktop-hosted systems.
 */
using NationalInstruments.HighSpeedDigital.SystemDesign.Resources;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemManagement
{
    internal static class HsdioPackageData
    {
        /// <summary>
        /// This entry and the one below use the same id and display name. Only the supported
        /// platform and the minimum version differ: 20.0 for desktop-hosted systems and 22.5.0 for
        /// Linux hosts.
        /// </summary>
        public static readonly HardwareDriverPackageInfo StandardDriverPackage = HardwareDriverPackageInfo.CreateBuilder("ni-hsdio", LocalizedStrings.StandardDriverPackageDisplayName).AsRequired(true).WithMinimumRequiredVersion("20.0").WithSupportedPlatforms(PlatformSupportType.DesktopHosted).Build();
        public static readonly HardwareDriverPackageInfo LinuxHostStandardDriverPackage = HardwareDriverPackageInfo.CreateBuilder("ni-hsdio", LocalizedStrings.StandardDriverPackageDisplayName).AsRequired(true).WithMinimumRequiredVersion("22.5.0").WithSupportedPlatforms(PlatformSupportType.LinuxHost).Build();
        /// <summary>
        /// The runtime package gets its own display name and the lowest minimum version, 19.0.
        /// </summary>
        public static readonly HardwareDriverPackageInfo DriverRuntimePackage = HardwareDriverPackageInfo.CreateBuilder("ni-hsdio-runtime-core", LocalizedStrings.DriverRuntimePackageDisplayName).AsRequired(true).WithMinimumRequiredVersion("19.0").WithSupportedPlatforms(PlatformSupportType.DesktopHosted).Build();
    }
}
