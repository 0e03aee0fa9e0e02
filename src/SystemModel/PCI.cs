/*
 * Registers six desktop catalog items for digital waveform devices. Each class carries export,
 * hardware identifier, detection, module, platform and feature toggle metadata. Its Build method
 * creates a root of kind HsdioDesktopModuleDAQmxKind through BuildHsdioDesktopModule, then passes
 * it to AddDiagnosticSupport with self-calibration enabled. The six classes differ only in their
 * model name strings and in the last hardware identifier value.
 */
using System.Xml.Linq;
using System.ComponentModel.Composition;
using NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    #region PCI Catalog Items
    /// <summary>
    /// The RequiredFeatureToggle part metadata carries the HighSpeedDigitalSupport toggle id from
    /// HighSpeedDigitalFeatureToggles. The module metadata names
    /// DesktopConnectorDefinitionCatalogItem, which all six items in this file share.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6551CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6551", 1, 4243, 28675)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6551CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        /// <summary>
        /// The local part of Name is the same string that Build passes as the catalog item name,
        /// qualified by the HSDIO system model namespace. Keep the two strings identical when
        /// adding or renaming an item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPCI6551", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        /// <summary>
        /// The root is built first because AddDiagnosticSupport writes its values onto the process
        /// that BuildHsdioDesktopModule returns.
        /// </summary>
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6551");
            // Passing true sets self-calibration support, while reset and self-test modes get the
            // fixed value 1 inside AddDiagnosticSupport.
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same pattern as NIPCI6551CatalogItem, with its own model name and last identifier value.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6552CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6552", 1, 4243, 28790)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6552CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPCI6552", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            // The kind passed here is the desktop DAQmx kind, matching the generic argument of
            // ICatalogItemExport on this class.
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6552");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same pattern again; only the model strings and the last identifier value change.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6561CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6561", 1, 4243, 28955)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6561CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPCI6561", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6561");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Another desktop item; its metadata matches the others except for the model name and last
    /// identifier value.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6562CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6562", 1, 4243, 28956)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6562CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPCI6562", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            // The catalog item name argument must stay equal to the local part of Name above.
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6562");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Same desktop pattern with its own model name and identifier value.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6541CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6541", 1, 4243, 28889)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6541CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPCI6541", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6541");
            builder.AddDiagnosticSupport(root, true);
        }
    }

    /// <summary>
    /// Last desktop item in this file, built exactly like the others.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPCI6542CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PCI-6542", 1, 4243, 28890)]
    [WithHardwareDetectionMetadata(HardwareDetection.HardwareIdentifiable)]
    [WithModuleMetadata(typeof(NationalInstruments.Desktop.SystemModel.DesktopConnectorDefinitionCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.Windows | PlatformSupportType.Lvrt)]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6542CatalogItem : ICatalogItemExport<HsdioDesktopModuleDAQmxKind>
    {
        public static readonly XName Name = XName.Get("NIPCI6542", HsdioSystemModelNamespaceSchema.ParsableNamespaceName);
        public void Build(ICatalogItemBuilder builder)
        {
            var root = builder.BuildHsdioDesktopModule(HsdioDesktopModuleDAQmxKind.Name, "NIPCI6542");
            // As with every item in this file, self-calibration support is passed as true.
            builder.AddDiagnosticSupport(root, true);
        }
    }
    #endregion
}
