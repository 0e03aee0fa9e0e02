using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;

namespace NationalInstruments.Restricted.FeatureToggles
{
    /// <summary>
    /// Feature toggles that control the exposure of certain HighSpeedDigital features.
    /// </summary>
    [ExportFeatureToggles]
    [ExposeFeatureToggle(category: HighSpeedDigitalCategory,
    title: "Discover HighSpeedDigital Support",
    featureToggleId: HighSpeedDigitalSupport,
    codeReadiness: CodeReadiness.Restricted,
    features: new string[] { })]
    public class HighSpeedDigitalFeatureToggles : FeatureTogglesProvider<HighSpeedDigitalFeatureToggles>
    {
        /// <summary>
        /// Used to test whether to expose the HSDIO driver.
        /// </summary>
        public const string HighSpeedDigitalSupport = FeaturePrefix + "HighSpeedDigitalSupport";

        // Prefix shared by every toggle id in this class, so HighSpeedDigitalSupport resolves to
        // "HighSpeedDigital.FeatureToggle.HighSpeedDigitalSupport".
        private const string FeaturePrefix = "HighSpeedDigital.FeatureToggle.";
        // Category under which the toggle is grouped by the ExposeFeatureToggle attribute on this
        // class.
        private const string HighSpeedDigitalCategory = "NI-HSDIO";

        // Created once per process from the full toggle id; the catalog items below name the same
        // id through RequiredFeatureToggle metadata.
        private static readonly FeatureToggleValueCache _highSpeedDigitalSupport = CreateFeatureToggleValueCache(HighSpeedDigitalSupport);

        /// <summary>
        /// When true, the HSDIO device is exposed.
        /// </summary>
        public static bool IsHighSpeedDigitalSupportEnabled => _highSpeedDigitalSupport.IsEnabled;
    }
}
