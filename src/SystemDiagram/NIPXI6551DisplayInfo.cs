/*
 * Attaches presentation metadata to NIPXI6551CatalogItem so that this PXI model appears in the PXI
 * digital instruments palette. As in the other display-info files, the class itself is empty. The
 * attributes supply the palette key, the shared module images, a context help string and the
 * high-speed digital feature toggle requirement.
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
    /// At 0.08 this has the highest Weight among the display-info classes here. A new model would
    /// take the next unused 0.01 step under whichever parent category fits its bus.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPXI6551DisplayInfo), "NI_PXI_6551", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(PxiDigitalInstrumentsPaletteCategory), Weight = 0.08)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PXI-6551", "Model")]
    [AddMetadataToCatalog(typeof(NIPXI6551DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPXI6551DisplayInfo : ICatalogMetadataAddendum<NIPXI6551CatalogItem>
    {
    }
}
