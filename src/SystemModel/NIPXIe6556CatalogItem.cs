/*
 * Exports a third PXIe high-speed digital catalog item that follows the same pattern as its
 * siblings. The attributes cover identity, connector use, hardware detection and desktop-hosted
 * plus Linux-host support. Build creates the module on the DAQmx PXI kind and then adds
 * diagnostics.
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
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-6556", 1, 4243, 1968293060, 30033)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    [WithHardwareDetectionMetadata(HardwareDetection.Supported)]
    [WithPlatformSupportMetadata(PlatformSupportType.DesktopHosted | PlatformSupportType.LinuxHost)]
    [ExportItemToCatalog(typeof(NIPXIe6556CatalogItem))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXIe6556CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        /// <summary>
        /// The name sits in the system-model namespace, and its local part matches the builder
        /// argument.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe6556", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);

        public void Build(ICatalogItemBuilder builder)
        {
            // The string must stay in step with the Name field above.
            var hsdioModule = builder.BuildHsdioPxieModule(HsdioPxiModuleDAQmxKind.Name, "NIPXIe6556");
            builder.AddDiagnosticSupport(hsdioModule, false);
        }
    }
}
