/*
 * Checks, for each of three slot kinds, that the six catalog items fitting that slot each build a
 * module root with the expected kind, name, connector, accessory type and discovery values. The
 * container is composed with the toggle on, the boards are picked by the connector type in their
 * WithModuleMetadata attribute, and each goes through PluginHost.Build, which hands a fresh
 * CatalogItemBuilder to the item and returns the root it recorded.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.Desktop.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemModel;
using Xunit;

namespace Plugin.Tests
{
    public class BuildTests
    {
        [Theory]
        [InlineData(typeof(DesktopConnectorDefinitionCatalogItem), "Hsdio.HsdioDesktopModuleDAQmx", "Digital Waveform Device", true)]
        [InlineData(typeof(PxiHybridConnectorCatalogItem), "Hsdio.HsdioPxiModuleDAQmx", "PXI Digital Waveform Instrument", true)]
        [InlineData(typeof(PxiePeripheralConnectorCatalogItem), "Hsdio.HsdioPxiModuleDAQmx", "PXI Digital Waveform Instrument", false)]
        public void EveryBoardOfAFormFactorBuildsItsRoot(Type slot, string kind, string name, bool selfCalibration)
        {
            using CompositionContainer container = PluginHost.Compose();
            string schemaNamespace = container.GetExportedValue<NamespaceSchema>().NamespaceName;
            // GetCustomAttribute returns null when the attribute is absent, so an exported catalog
            // item without WithModuleMetadata makes this query throw instead of being skipped.
            var boards = container.GetExportedValues<ICatalogItemExport>().Where(item => PluginHost.Attribute<WithModuleMetadataAttribute>(item).ConnectorCatalogItemType == slot).ToList();

            Assert.Equal(6, boards.Count);
            foreach (ICatalogItemExport board in boards)
            {
                // StaticName reads the public static Name field declared on the board's own type;
                // its namespace must be the schema's and its local name the root's catalog item
                // name.
                var xname = (XName)PluginHost.StaticName(board.GetType());
                // Root stays null if Build never calls CreateRoot, and the next asserts then
                // throw.
                BuiltProcess root = PluginHost.Build(board);
                Assert.Equal((schemaNamespace, xname.LocalName), (xname.NamespaceName, root.CatalogItemName));
                Assert.Equal((kind, schemaNamespace, name), (root.Kind.Name, root.Kind.NamespaceName, root.Name));
                Assert.Equal(slot, Assert.Single(root.Connectors).ConnectorCatalogItemType);
                // Only desktop boards pass Device; the two PXI slot kinds leave the accessory type
                // null.
                Assert.Equal(slot == typeof(DesktopConnectorDefinitionCatalogItem) ? HardwareIdentifier.AccessoryType.Device : null, root.AccessoryType);
                // A missing discovery symbol throws KeyNotFoundException from the dictionary
                // rather than failing an assertion.
                Assert.Equal(1, root.Values[DiscoverySymbols.SupportedResetModes]);
                Assert.Equal(1, root.Values[DiscoverySymbols.SupportedSelfTestModes]);
                Assert.Equal(selfCalibration, root.Values[DiscoverySymbols.SupportsSelfCalibration]);
            }
        }
    }
}
