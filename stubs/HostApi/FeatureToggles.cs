// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System.Collections.Concurrent;

namespace NationalInstruments.FeatureToggles
{
    /// <summary>
    /// Base of a class that exposes feature toggles and reads their values.
    /// </summary>
    public abstract class FeatureTogglesProvider<T>
    {
        /// <summary>
        /// Creates the cache through which the value of the toggle named by <paramref name="featureToggleId"/> is read.
        /// </summary>
        protected static FeatureToggleValueCache CreateFeatureToggleValueCache(string featureToggleId)
        {
            return new FeatureToggleValueCache(featureToggleId);
        }
    }

    /// <summary>
    /// Reads one toggle's value from the host's setting.
    /// </summary>
    public sealed class FeatureToggleValueCache
    {
        private readonly string _featureToggleId;

        internal FeatureToggleValueCache(string featureToggleId)
        {
            _featureToggleId = featureToggleId;
        }

        /// <summary>
        /// Gets whether the host's setting has the toggle on.
        /// </summary>
        public bool IsEnabled => FeatureToggleSettings.IsEnabled(_featureToggleId);
    }

    /// <summary>
    /// The host's setting of the feature toggles: every toggle is off until it is switched on.
    /// </summary>
    public static class FeatureToggleSettings
    {
        private static readonly ConcurrentDictionary<string, bool> _values = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Switches the toggle named by <paramref name="featureToggleId"/> on or off.
        /// </summary>
        public static void SetEnabled(string featureToggleId, bool enabled)
        {
            _values[featureToggleId] = enabled;
        }

        /// <summary>
        /// Gets whether the toggle named by <paramref name="featureToggleId"/> is on.
        /// </summary>
        public static bool IsEnabled(string featureToggleId)
        {
            return _values.TryGetValue(featureToggleId, out bool enabled) && enabled;
        }
    }
}
