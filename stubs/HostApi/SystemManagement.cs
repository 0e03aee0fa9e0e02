// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace NationalInstruments.SystemManagement
{
    /// <summary>
    /// The platforms that hardware or software supports.
    /// </summary>
    [Flags]
    public enum PlatformSupportType
    {
        Windows = 1,
        Lvrt = 2,
        DesktopHosted = 4,
        LinuxHost = 8,
    }

    /// <summary>
    /// A driver package that a system may need for its hardware.
    /// </summary>
    public sealed class HardwareDriverPackageInfo
    {
        private HardwareDriverPackageInfo(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public bool IsRequired { get; private set; }

        public Version MinimumRequiredVersion { get; private set; }

        public PlatformSupportType SupportedPlatforms { get; private set; }

        /// <summary>
        /// Starts the description of the package <paramref name="name"/>.
        /// </summary>
        public static Builder CreateBuilder(string name, string displayName)
        {
            return new Builder(new HardwareDriverPackageInfo(name, displayName));
        }

        /// <summary>
        /// Sets what a <see cref="HardwareDriverPackageInfo"/> holds.
        /// </summary>
        public sealed class Builder
        {
            private readonly HardwareDriverPackageInfo _package;

            internal Builder(HardwareDriverPackageInfo package)
            {
                _package = package;
            }

            public Builder AsRequired(bool required)
            {
                _package.IsRequired = required;
                return this;
            }

            public Builder WithMinimumRequiredVersion(string version)
            {
                _package.MinimumRequiredVersion = Version.Parse(version);
                return this;
            }

            public Builder WithSupportedPlatforms(PlatformSupportType platforms)
            {
                _package.SupportedPlatforms = platforms;
                return this;
            }

            public HardwareDriverPackageInfo Build()
            {
                return _package;
            }
        }
    }

    /// <summary>
    /// A service that tells which software a module needs.
    /// </summary>
    public abstract class RequiredSoftwareService
    {
        /// <summary>
        /// Gets the packages that a system of <paramref name="platform"/> must have.
        /// </summary>
        public abstract IEnumerable<HardwareDriverPackageInfo> GetRequiredPackages(PlatformSupportType platform);
    }

    /// <summary>
    /// A <see cref="RequiredSoftwareService"/> that holds its packages.
    /// </summary>
    public class SimpleRequiredSoftwareService : RequiredSoftwareService
    {
        private readonly HardwareDriverPackageInfo[] _packages;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleRequiredSoftwareService"/> class.
        /// </summary>
        public SimpleRequiredSoftwareService(IEnumerable<HardwareDriverPackageInfo> packages)
        {
            _packages = packages.ToArray();
        }

        public override IEnumerable<HardwareDriverPackageInfo> GetRequiredPackages(PlatformSupportType platform)
        {
            return _packages.Where(package => package.IsRequired && (package.SupportedPlatforms & platform) != 0);
        }
    }

    /// <summary>
    /// Registers the services of a plug-in's kinds.
    /// </summary>
    public interface IProcessServiceBuilder
    {
        void Build(IProcessServiceBuilderHelper helper);
    }

    /// <summary>
    /// What a <see cref="IProcessServiceBuilder"/> registers its services with.
    /// </summary>
    public interface IProcessServiceBuilderHelper
    {
        void RegisterService<TService, TKind>(TService service);
    }

    /// <summary>
    /// Exports a <see cref="IProcessServiceBuilder"/> for the kinds of a namespace.
    /// </summary>
    public sealed class ProcessServiceBuilderAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessServiceBuilderAttribute"/> class.
        /// </summary>
        public ProcessServiceBuilderAttribute(string namespaceName) : base(typeof(IProcessServiceBuilder))
        {
            NamespaceName = namespaceName;
        }

        public string NamespaceName { get; }
    }

    /// <summary>
    /// The host's service builder helper, which records each service by the kind it is registered for.
    /// </summary>
    public sealed class ProcessServiceBuilderHelper : IProcessServiceBuilderHelper
    {
        private readonly List<(Type Kind, Type ServiceType, object Service)> _services = new List<(Type, Type, object)>();

        public void RegisterService<TService, TKind>(TService service)
        {
            _services.Add((typeof(TKind), typeof(TService), service));
        }

        /// <summary>
        /// Gets the services of type <typeparamref name="TService"/> registered for the kind <paramref name="kindType"/>.
        /// </summary>
        public IEnumerable<TService> GetServices<TService>(Type kindType)
        {
            return _services.Where(entry => entry.Kind == kindType && entry.ServiceType == typeof(TService)).Select(entry => (TService)entry.Service);
        }
    }
}
