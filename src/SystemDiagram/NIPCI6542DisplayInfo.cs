/*
 * Adds a second PCI high-speed digital model, paired with NIPCI6542CatalogItem, to the desktop
 * digital instruments palette. The class has no members, so everything it contributes is attribute
 * metadata that the catalog reads. That metadata covers the palette entry and its icons, the
 * search, parts and icon views, context help, and a requirement that the high-speed digital
 * support toggle is present.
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
    /// Weight is 0.01, one step after the first PCI entry in the same desktop category. The 16x16,
    /// 24x24 and 40x40 image paths match every other display-info class here, so changing one image
    /// changes all of the models.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI6542DisplayInfo), "NI_PCI_6542", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(DesktopDigitalInstrumentsPaletteCategory), Weight = 0.01)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PCI-6542", "Model")]
    [AddMetadataToCatalog(typeof(NIPCI6542DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6542DisplayInfo : ICatalogMetadataAddendum<NIPCI6542CatalogItem>
    {
    }
}
