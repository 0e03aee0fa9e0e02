using NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SystemModel;
using Xunit;

namespace Plugin.Tests
{
    public class BuildTests
    {
        private static BuiltProcess Build(ICatalogItemExport item)
        {
            var builder = new CatalogItemBuilder();
            item.Build(builder);
            return builder.Root;
        }

        [Fact]
        public void EachFormFactorBuildsItsRoot()
        {
            BuiltProcess pci = Build(new NIPCI6541CatalogItem());
            Assert.Equal(HsdioDesktopModuleDAQmxKind.Name, pci.Kind);
            Assert.Equal(("Digital Waveform Device", "NIPCI6541"), (pci.Name, pci.CatalogItemName));
            Assert.Equal(HardwareIdentifier.AccessoryType.Device, pci.AccessoryType);
            Assert.Equal(true, pci.Values[DiscoverySymbols.SupportsSelfCalibration]);

            BuiltProcess pxi = Build(new NIPXI6541CatalogItem());
            Assert.Equal(HsdioPxiModuleDAQmxKind.Name, pxi.Kind);
            Assert.Equal(("PXI Digital Waveform Instrument", "NIPXI6541"), (pxi.Name, pxi.CatalogItemName));
            Assert.Equal(typeof(PxiHybridConnectorCatalogItem), Assert.Single(pxi.Connectors).ConnectorCatalogItemType);
            Assert.Equal(true, pxi.Values[DiscoverySymbols.SupportsSelfCalibration]);

            BuiltProcess pxie = Build(new NIPXIe6548CatalogItem());
            Assert.Equal(HsdioPxiModuleDAQmxKind.Name, pxie.Kind);
            Assert.Equal(typeof(PxiePeripheralConnectorCatalogItem), Assert.Single(pxie.Connectors).ConnectorCatalogItemType);
            Assert.Equal(false, pxie.Values[DiscoverySymbols.SupportsSelfCalibration]);
            Assert.Equal(1, pxie.Values[DiscoverySymbols.SupportedResetModes]);
            Assert.Equal(1, pxie.Values[DiscoverySymbols.SupportedSelfTestModes]);
        }
    }
}
