/*
 * Registers six PXI catalog items for digital waveform instruments. Each class is exported with
 * metadata naming PxiHybridConnectorCatalogItem as its module connector. Its Build method creates
 * a root of kind HsdioPxiModuleDAQmxKind through BuildHsdioPxiModule, then passes that root to
 * AddDiagnosticSupport with self-calibration enabled. Apart from the model name strings and the
 * last hardware identifier value, the six classes are identical.
 */
using System.Xml.Linq;
using System.ComponentModel.Composition;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    #region PXI Catalog Items
    /// <summary>
    /// The hardware identifier metadata pairs the displayed model name with numeric identifier
    /// values; only the last of these differs between items in this file. The RequiredFeatureToggle
    /// entry ties the part to the HighSpeedDigitalSupport toggle id.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6551CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6551", 1, 4243, 28676)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6551CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        /// <summary>
        /// Name uses the same local string as the catalog item name passed in Build, in the HSDIO
        /// system model namespace. Keep both strings identical when editing an item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXI6551", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        /// <summary>
        /// BuildHsdioPxiModule goes through the shared PXI module builder with the PXI digital
        /// waveform instrument display name. The root it returns is the one AddDiagnosticSupport
        /// then updates.
        /// </summary>
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6551");
            // True marks self-calibration as supported. All six PXI items pass true, unlike the
            // PXIe items, which pass false.
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same pattern as NIPXI6551CatalogItem, with its own model name and last identifier value.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6552CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6552", 1, 4243, 28789)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6552CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXI6552", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            // The kind argument matches the generic argument of ICatalogItemExport on this class,
            // as in every PXI item here.
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6552");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same PXI pattern; only the model strings and the last identifier value change.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6561CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6561", 1, 4243, 28953)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6561CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXI6561", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6561");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Another PXI item built identically to the others.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6562CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6562", 1, 4243, 28954)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6562CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXI6562", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            // The catalog item name passed here must equal the local part of Name above.
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6562");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same PXI pattern with its own model name and identifier value.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6541CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6541", 1, 4243, 28887)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6541CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXI6541", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6541");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Last PXI item in this file, built exactly like the others.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI6542CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXI-6542", 1, 4243, 28888)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Pxi.SystemModel.PxiHybridConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6542CatalogItem : ICatalogItemExport<HsdioPxiModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPXI6542", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioPxiModule(HsdioPxiModuleDAQmxKind.Name, "NIPXI6542");
            // Self-calibration is passed as true here too, along with the fixed reset and
            // self-test values.
            builder.AddDiagnosticSupport(root, true);
        }
    }
    #endregion
}
