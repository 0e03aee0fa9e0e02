/*
 * Registers three PXI Express catalog items for digital waveform instruments. Each Build creates
 * its root through BuildHsdioPxieModule but reuses HsdioPxiModuleDAQmxKind, the same kind as the
 * PXI items. It then calls AddDiagnosticSupport with self-calibration turned off.
 */
using System.Xml.Linq;
using System.ComponentModel.Composition;
using NationalInstruments.Core;
using NationalInstruments.HighSpeedDigital.SystemDesign.Resources;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    #region PXIe Catalog Items
    /// <summary>
    /// Unlike the PCI and PXI items, the hardware identifier metadata here takes one more numeric
    /// value. The module metadata names PxiePeripheralConnectorCatalogItem as the connector.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe6544CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-6544", 1, 4243, 1943323844, 29652)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiePeripheralConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXIe6544CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        /// <summary>
        /// Keep the local part of Name equal to the catalog item name passed in Build.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe6544", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            // BuildHsdioPxieModule calls the shared PXI Express module builder, while the kind
            // argument stays the PXI DAQmx kind that also types ICatalogItemExport on this class.
            var root = builder.BuildHsdioPxieModule(HsdioPxiModuleDAQmxKind.Name, "NIPXIe6544");
            // False leaves self-calibration unsupported; reset and self-test modes are still set
            // to 1.
            builder.AddDiagnosticSupport(root, false);
        }
    }

    /// <summary>
    /// Same shape as NIPXIe6544CatalogItem; the model strings and both trailing identifier values
    /// differ.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe6545CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-6545", 1, 4243, 1942471876, 29639)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiePeripheralConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXIe6545CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXIe6545", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxieModule(HsdioPxiModuleDAQmxKind.Name, "NIPXIe6545");
            // Also passes false, like every PXIe item in this file.
            builder.AddDiagnosticSupport(root, false);
        }
    }

    /// <summary>
    /// Third PXIe item, built the same way with its own name and identifier values.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe6547CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-6547", 1, 4243, 1956234436, 29849)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiePeripheralConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXIe6547CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXIe6547", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxieModule(HsdioPxiModuleDAQmxKind.Name, "NIPXIe6547");
            // Self-calibration stays unsupported here as well.
            builder.AddDiagnosticSupport(root, false);
        }
    }
    #endregion
}
