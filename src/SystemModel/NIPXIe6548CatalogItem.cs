/*
 * Exports the catalog item for one PXIe high-speed digital module. The attributes give its
 * hardware identity, the connector it occupies, its detection support, and its platforms:
 * desktop-hosted and Linux host, which match the two platform entries of the shared driver
 * package.
 */
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.ComponentModel.Composition;
using System.Xml.Linq;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-6548", 1, 4243, 1956168900, 29848)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    [WithHardwareDetectionMetadata(HardwareDetection.Supported)]
    [WithPlatformSupportMetadata(PlatformSupportType.DesktopHosted | PlatformSupportType.LinuxHost)]
    [ExportItemToCatalog(typeof(NIPXIe6548CatalogItem))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXIe6548CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        /// <summary>
        /// The local part of this name matches the string that Build passes to the module builder.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe6548", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);

        public void Build(ICatalogItemBuilder builder)
        {
            // The module is built from the DAQmx PXI kind, and the module it returns is required
            // by the next call.
            var hsdioModule = builder.BuildHsdioPxieModule(HsdioPxiModuleDAQmxKind.Name, "NIPXIe6548");
            // The diagnostics call adds support to the module just created, using the same false
            // flag as the other PXIe items.
            builder.AddDiagnosticSupport(hsdioModule, false);
        }
    }
}
