/*
 * Checks that the feature toggle governs only catalog items and palette addenda, none with it off
 * and eighteen with it on, while the kinds, schema and process service builder are exported either
 * way. Also checks that every part requiring a toggle requires the one toggle the plug-in exposes.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using Xunit;

namespace Plugin.Tests
{
    public class ToggleAndCatalogTests
    {
        [Theory]
        [InlineData(false, 0)]
        [InlineData(true, 18)]
        public void ToggleDecidesTheCatalogAndPaletteOnly(bool toggleOn, int items)
        {
            using CompositionContainer container = PluginHost.Compose(toggleOn);
            object toggles = container.GetExportedValues<object>(ExportFeatureTogglesAttribute.FeatureTogglesContract).Single();
            // GetValue(null) reads a static property, so it must reflect the setting that Compose
            // has just made.
            Assert.Equal(toggleOn, toggles.GetType().GetProperty("IsHighSpeedDigitalSupportEnabled").GetValue(null));
            Assert.Equal(items, container.GetExportedValues<ICatalogItemExport>().Count());
            Assert.Equal(items, container.GetExportedValues<ICatalogMetadataAddendum>().Count());
            // The counts here do not depend on toggleOn, which shows these parts carry no toggle
            // requirement.
            Assert.Equal(4, container.GetExportedValues<object>(ExportKindAttribute.KindContract).Count());
            Assert.Single(container.GetExportedValues<NamespaceSchema>());
            Assert.Single(container.GetExportedValues<IProcessServiceBuilder>());
        }

        [Fact]
        public void EveryRequiredToggleIsTheExposedOne()
        {
            using CompositionContainer container = PluginHost.Compose();
            var exposed = PluginHost.Attribute<ExposeFeatureToggleAttribute>(container.GetExportedValues<object>(ExportFeatureTogglesAttribute.FeatureTogglesContract).Single());
            Assert.Equal((PluginHost.Toggle, "NI-HSDIO", "Discover HighSpeedDigital Support", CodeReadiness.Restricted), (exposed.FeatureToggleId, exposed.Category, exposed.Title, exposed.CodeReadiness));
            // Reads the unfiltered catalog, so parts are counted whatever the current toggle
            // state.
            var required = PluginHost.Plugin.Parts.Where(part => part.Metadata.ContainsKey("RequiredFeatureToggle")).Select(part => part.Metadata["RequiredFeatureToggle"]).ToList();
            // Thirty-six equals the eighteen catalog items plus the eighteen addenda that the
            // theory above sees vanish when the toggle is off.
            Assert.Equal(36, required.Count);
            Assert.All(required, toggle => Assert.Equal(exposed.FeatureToggleId, toggle));
        }
    }
}
