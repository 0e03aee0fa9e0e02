/*
 * Supplies palette and diagram presentation for NIPCI6551CatalogItem through attributes alone,
 * because the class body is empty. The catalog item is the generic argument of the addendum
 * interface, which is how this metadata is tied to that item. The entry sits under the desktop
 * digital instruments category and is tagged with the HighSpeedDigitalSupport toggle under the
 * RequiredFeatureToggle key.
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
    /// Weight 0.02 continues the 0.01 steps that the display-info classes use, from 0.00 to 0.08.
    /// The search and icon views reuse the 40x40 palette image, and the parts view takes the 24x24
    /// variant. Context help receives the hyphenated model string with the Model tag.
    /// </summary>
    [WithPaletteDisplayInfoMetadata(typeof(NIPCI6551DisplayInfo), "NI_PCI_6551", SmallIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_16x16.xml", PaletteIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", ParentCategory = typeof(DesktopDigitalInstrumentsPaletteCategory), Weight = 0.02)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml", PartsViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_24x24.xml", IconViewIconPath = "pack://application:,,,/NationalInstruments.HighSpeedDigital.SystemDesign.Plugin;component/Resources/NineGridImages/HsdioModule_40x40.xml")]
    [WithContextHelpMetadata("PCI-6551", "Model")]
    [AddMetadataToCatalog(typeof(NIPCI6551DisplayInfo))]
    [PartMetadata("RequiredFeatureToggle", HighSpeedDigitalFeatureToggles.HighSpeedDigitalSupport)]
    public class NIPCI6551DisplayInfo : ICatalogMetadataAddendum<NIPCI6551CatalogItem>
    {
    }
}
