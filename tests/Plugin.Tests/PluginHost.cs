using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using NationalInstruments.FeatureToggles;
using NationalInstruments.SystemModel;
using Xunit;

// The toggle setting is the host's and shared by all tests, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plugin.Tests
{
    /// <summary>
    /// Plays the host's part as the example does: the plug-in from the output folder, through MEF,
    /// without the parts whose RequiredFeatureToggle is off.
    /// </summary>
    internal static class PluginHost
    {
        public const string Toggle = "HighSpeedDigital.FeatureToggle.HighSpeedDigitalSupport";

        public static readonly AssemblyCatalog Plugin = new AssemblyCatalog(Path.Combine(AppContext.BaseDirectory, "NationalInstruments.HighSpeedDigital.SystemDesign.Plugin.dll"));

        public static CompositionContainer Compose(bool toggleOn = true)
        {
            FeatureToggleSettings.SetEnabled(Toggle, toggleOn);
            var catalog = new FilteredCatalog(Plugin, part => !part.Metadata.TryGetValue("RequiredFeatureToggle", out object toggle) || FeatureToggleSettings.IsEnabled((string)toggle));
            return new CompositionContainer(catalog);
        }

        public static T Attribute<T>(object part) where T : Attribute => part.GetType().GetCustomAttribute<T>();

        public static object StaticName(Type type) => type.GetField("Name", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).GetValue(null);

        public static BuiltProcess Build(ICatalogItemExport item)
        {
            var builder = new CatalogItemBuilder();
            item.Build(builder);
            return builder.Root;
        }
    }
}
