/*
 * Adds one PCI high-speed digital model to the desktop digital instruments palette of the system
 * diagram. The class body is empty, so all of its behavior comes from its attributes. The catalog
 * collects them as metadata for NIPCI6541CatalogItem, which is the addendum's type argument. They
 * cover palette placement, the icon set, context help and a required feature toggle.
 */
using System.ComponentModel.Composition;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemDiagram
{
    /// <summary>
    /// The display-info classes all share the same three module images. Only the underscore key,
    /// the parent category, the Weight and the help string differ between them. Weight is 0.00
    /// here, and the siblings climb in steps of 0.01 up to 0.08.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI6541DisplayInfo), "NI_PCI_6541", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(DesktopDigitalInstrumentsPaletteCategory), Weight = 0.00)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PCI-6541", "Model")]
    [AddMetadataToCatalog(typeof(NIPCI6541DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6541DisplayInfo : ICatalogMetadataAddendum<NIPCI6541CatalogItem>
    {
    }
}
