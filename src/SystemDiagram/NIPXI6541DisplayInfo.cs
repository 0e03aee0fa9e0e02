/*
 * Places a PXI high-speed digital model, paired with NIPXI6541CatalogItem, in the PXI digital
 * instruments palette. This is the first file here with that parent category instead of the
 * desktop one. The empty class relies on its attributes to supply the palette key, the shared icon
 * set, context help and the required HighSpeedDigitalSupport feature toggle.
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
    /// Weight 0.06 follows directly after the last PCI entry at 0.05, although this entry sits in a
    /// different category. The icon paths are the same as those of the PCI classes, so both buses
    /// show identical module images.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPXI6541DisplayInfo), "NI_PXI_6541", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.06)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PXI-6541", "Model")]
    [AddMetadataToCatalog(typeof(NIPXI6541DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6541DisplayInfo : ICatalogMetadataAddendum<NIPXI6541CatalogItem>
    {
    }
}
