/*
 * Checks that every catalog item has exactly one palette addendum, matched by the type argument of
 * the addendum's single generic interface, and that the addendum's localized name agrees with its
 * help keyword, the item's hardware model and its palette category. All five icon paths must point
 * into the plug-in's embedded resources, and the eighteen palette weights must differ.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Resources;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemModel;
using Xunit;

namespace Plugin.Tests
{
    public class PaletteTests
    {
        /// <summary>
        /// Whatever follows this prefix in an icon path is taken as the manifest resource name.
        /// </summary>
        private const string PackPrefix = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/";

        [Fact]
        public void EachBoardHasOneNamedOrderedPaletteEntryWithItsIcons()
        {
            using CompositionContainer container = PluginHost.Compose();
            var strings = new ResourceManager("NationalInstruments.HighSpeedDigital.SystemDesign.Resources.LocalizedStrings", PluginHost.Plugin.Assembly);
            // Single throws if an addendum implements no generic interface or several; the first
            // type argument is the key matched against the catalog item's type.
            var entries = container.GetExportedValues<ICatalogMetadataAddendum>().ToLookup(addendum => addendum.GetType().GetInterfaces().Single(contract => contract.IsGenericType).GetGenericArguments()[0]);
            var items = container.GetExportedValues<ICatalogItemExport>().ToList();

            // A lookup's Count is its number of distinct keys, so this equals the item count only
            // when each item type is a key.
            Assert.Equal(items.Count, entries.Count);
            foreach (ICatalogItemExport item in items)
            {
                ICatalogMetadataAddendum entry = Assert.Single(entries[item.GetType()]);
                var palette = PluginHost.Attribute<WithPaletteDisplayInfoMetadataAttribute>(entry);
                var icons = PluginHost.Attribute<WithDiagramIconsMetadataAttribute>(entry);
                string model = strings.GetString(palette.NameKey);

                Assert.Equal(model, PluginHost.Attribute<WithContextHelpMetadataAttribute>(entry).Keyword);
                Assert.Equal("NI " + model, PluginHost.Attribute<WithHardwareIdentifierMetadataAttribute>(item).Model);
                // A name starting with "PCI-" places the board in the desktop category; every
                // other name goes to the PXI category.
                Assert.Equal(model.StartsWith("PCI-") ? typeof(DesktopDigitalInstrumentsPaletteCategory) : typeof(PxiDigitalInstrumentsPaletteCategory), palette.ParentCategory);
                Assert.All(new[] { palette.SmallIconPath, palette.PaletteIconPath, icons.SearchIconPath, icons.PartsViewIconPath, icons.IconViewIconPath }, path =>
                {
                    Assert.StartsWith(PackPrefix, path);
                    // GetManifestResourceInfo returns null when no resource of that name is
                    // embedded.
                    Assert.NotNull(PluginHost.Plugin.Assembly.GetManifestResourceInfo(path.Substring(PackPrefix.Length)));
                });
            }
            // Eighteen distinct weights across all entries means no two palette entries share an
            // ordering position.
            Assert.Equal(18, entries.SelectMany(entry => entry).Select(entry => PluginHost.Attribute<WithPaletteDisplayInfoMetadataAttribute>(entry).Weight).Distinct().Count());
        }
    }
}
