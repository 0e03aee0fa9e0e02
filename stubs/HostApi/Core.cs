// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.ComponentModel.Composition;

namespace NationalInstruments.Core
{
    /// <summary>
    /// How ready the code behind a feature toggle is.
    /// </summary>
    public enum CodeReadiness
    {
        /// <summary>
        /// Shown only to those the host lets see restricted features.
        /// </summary>
        Restricted,
    }

    /// <summary>
    /// Exports a class whose <see cref="ExposeFeatureToggleAttribute"/>s the host lists.
    /// </summary>
    public sealed class ExportFeatureTogglesAttribute : ExportAttribute
    {
        /// <summary>
        /// The contract under which the host finds the toggle providers.
        /// </summary>
        public const string FeatureTogglesContract = "NationalInstruments.Core.FeatureToggles";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportFeatureTogglesAttribute"/> class.
        /// </summary>
        public ExportFeatureTogglesAttribute() : base(FeatureTogglesContract, typeof(object))
        {
        }
    }

    /// <summary>
    /// Tells the host of a feature toggle that it may show and switch.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExposeFeatureToggleAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExposeFeatureToggleAttribute"/> class.
        /// </summary>
        public ExposeFeatureToggleAttribute(string category, string title, string featureToggleId, CodeReadiness codeReadiness, string[] features)
        {
            Category = category;
            Title = title;
            FeatureToggleId = featureToggleId;
            CodeReadiness = codeReadiness;
            Features = features;
        }

        public string Category { get; }

        public string Title { get; }

        public string FeatureToggleId { get; }

        public CodeReadiness CodeReadiness { get; }

        public string[] Features { get; }
    }

    /// <summary>
    /// The visual that a context menu is raised over.
    /// </summary>
    public class PlatformVisual
    {
    }
}
