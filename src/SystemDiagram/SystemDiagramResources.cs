/*
 * Supplies the system-diagram registrations for a family of high-speed digital I/O modules. Nine
 * empty marker classes carry attribute metadata that adds a palette entry, diagram icons and a
 * context-help key to each module's catalog item. A push-command part hooks into the studio
 * window's command building for elements, selections and context menus. A shared service builder
 * registers one required-software service for two module kinds.
 */
using System.ComponentModel.Composition;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.HighSpeedDigital.SystemDesign.SystemManagement;
using NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemDiagram;

/// <summary>
/// Marker for the PXI-6552 catalog item; the body stays empty because the attributes carry all the
/// data. Its palette weight of 0.09 is the lowest of the nine, and each following class adds 0.01,
/// so a module inserted between them needs a weight that keeps this sequence ordered. Each entry
/// here is tied to the HighSpeedDigitalSupport feature toggle through its part metadata.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXI6552DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXI6552DisplayInfo), "NI_PXI_6552", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.09)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXI-6552", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXI6552DisplayInfo : ICatalogMetadataAddendum<NIPXI6552CatalogItem>
{
}

/// <summary>
/// PXI-6561 entry, weight 0.1. It uses the same module images at 16, 24 and 40 pixel sizes as every
/// other class here, so changing one of those image resources changes the icons of all nine
/// modules.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXI6561DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXI6561DisplayInfo), "NI_PXI_6561", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.1)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXI-6561", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXI6561DisplayInfo : ICatalogMetadataAddendum<NIPXI6561CatalogItem>
{
}

/// <summary>
/// PXI-6562 entry, weight 0.11. The context-help key uses the model string with a hyphen, while the
/// palette name uses underscores. Both strings are written out in each class, so a new model needs
/// both forms.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXI6562DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXI6562DisplayInfo), "NI_PXI_6562", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.11)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXI-6562", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXI6562DisplayInfo : ICatalogMetadataAddendum<NIPXI6562CatalogItem>
{
}

/// <summary>
/// PXIe-6544 entry, weight 0.12, the first PXIe module in the list. The generic argument of
/// ICatalogMetadataAddendum ties this metadata to its catalog item type. Pairing the wrong item
/// type would attach these icons and this help key to another model.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6544DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6544DisplayInfo), "NI_PXIe_6544", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.12)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6544", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6544DisplayInfo : ICatalogMetadataAddendum<NIPXIe6544CatalogItem>
{
}

/// <summary>
/// PXIe-6545 entry, weight 0.13. AddMetadataToCatalog and WithPaletteDisplayInfoMetadata both name
/// this same class, so a copied block needs both typeof arguments updated along with the class
/// name.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6545DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6545DisplayInfo), "NI_PXIe_6545", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.13)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6545", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6545DisplayInfo : ICatalogMetadataAddendum<NIPXIe6545CatalogItem>
{
}

/// <summary>
/// PXIe-6547 entry, weight 0.14. The search and icon-view icons use the 40-pixel image, while the
/// parts view uses the 24-pixel one.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6547DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6547DisplayInfo), "NI_PXIe_6547", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.14)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6547", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6547DisplayInfo : ICatalogMetadataAddendum<NIPXIe6547CatalogItem>
{
}

/// <summary>
/// PXIe-6548 entry, weight 0.15. It sits under the same PXI digital instruments palette category as
/// the rest.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6548DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6548DisplayInfo), "NI_PXIe_6548", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.15)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6548", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6548DisplayInfo : ICatalogMetadataAddendum<NIPXIe6548CatalogItem>
{
}

/// <summary>
/// PXIe-6555 entry, weight 0.16.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6555DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6555DisplayInfo), "NI_PXIe_6555", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.16)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6555", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6555DisplayInfo : ICatalogMetadataAddendum<NIPXIe6555CatalogItem>
{
}

/// <summary>
/// PXIe-6556 entry, weight 0.17, the highest weight of the nine.
/// </summary>
[AddMetadataToCatalog(typeof(NIPXIe6556DisplayInfo))]
[WithPaletteDisplayInfoMetadata(typeof(NIPXIe6556DisplayInfo), "NI_PXIe_6556", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.17)]
[WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
[WithContextHelpMetadata("PXIe-6556", "Model")]
[PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
public class NIPXIe6556DisplayInfo : ICatalogMetadataAddendum<NIPXIe6556CatalogItem>
{
}

/// <summary>
/// Command content part bound to the StudioWindow keyword. Each of its three overrides lets the
/// base class build its content first and then calls CreateCommandContent.
/// </summary>
[ExportPushCommandContent]
[BindsToKeyword("StudioWindow")]
internal class HsdioPushCommandContent : PushCommandContent
{
    /// <summary>
    /// Element path: it calls CreateCommandContent after the base without any filtering of its own,
    /// leaving forContextMenu at its default of false.
    /// </summary>
    public override void CreateCommandContentForElement(ICommandPresentationContext context)
    {
        base.CreateCommandContentForElement(context);
        CreateCommandContent(context);
    }

    /// <summary>
    /// Selection path mirrors the element path. Neither filters the context here; both rely on the
    /// selection check inside CreateCommandContent.
    /// </summary>
    public override void CreateCommandContentForSelection(ICommandPresentationContext context)
    {
        base.CreateCommandContentForSelection(context);
        CreateCommandContent(context);
    }

    /// <summary>
    /// The context-menu path is narrower than the other two. CreateCommandContent is reached only
    /// when the menu is being built for a system document content view model; otherwise only the
    /// base content is created.
    /// </summary>
    public override void CreateContextMenuContent(ICommandPresentationContext context, PlatformVisual sourceVisual)
    {
        base.CreateContextMenuContent(context, sourceVisual);
        // The as cast yields null for any other context implementation, and the next check treats
        // that the same as a view model source that is not a system document view.
        CreateContextMenuRoutedEventArgs createContextMenuRoutedEventArgs = context as CreateContextMenuRoutedEventArgs;
        if (createContextMenuRoutedEventArgs != null && createContextMenuRoutedEventArgs.ViewModelSource is ISystemDocumentContentViewModel)
        {
            // Passes forContextMenu as true, the only caller that does, so CreateCommandContent
            // can tell menu requests apart from element and selection requests.
            CreateCommandContent(context, forContextMenu: true);
        }
    }

    /// <summary>
    /// Shared by all three overrides. The optional flag defaults to false for the element and
    /// selection paths.
    /// </summary>
    private void CreateCommandContent(ICommandPresentationContext context, bool forContextMenu = false)
    {
        // Any() stops at the first system model content it finds. A selection with none returns at
        // once.
        if (!SystemDiagramCommandHelpers.GetSelectedSystemModelContents(context.Selection).Any())
        {
            return;
        }
    }
}

/// <summary>
/// The Shared creation policy yields a single builder instance per composition container. The
/// builder is keyed to the parsable namespace name of the HSDIO system model schema.
/// </summary>
[PartCreationPolicy(CreationPolicy.Shared)]
[ProcessServiceBuilder(HsdioSystemModelNamespaceSchema.ParsableNamespaceName)]
public class HsdioServiceBuilder : IProcessServiceBuilder
{
    /// <summary>
    /// Builds one service object and hands that same object to both module kinds.
    /// </summary>
    public void Build(IProcessServiceBuilderHelper helper)
    {
        // The service lists three driver packages: the standard package, its Linux host
        // counterpart and the driver runtime. Both kinds registered below report this same list.
        SimpleRequiredSoftwareService service = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[] { HsdioPackageData.StandardDriverPackage, HsdioPackageData.LinuxHostStandardDriverPackage, HsdioPackageData.DriverRuntimePackage });
        // The PXI module kind and the desktop module kind share this single instance, so editing
        // the package array changes what both report.
        helper.RegisterService<RequiredSoftwareService, HsdioPxiModuleDAQmxKind>(service);
        helper.RegisterService<RequiredSoftwareService, HsdioDesktopModuleDAQmxKind>(service);
    }
}
