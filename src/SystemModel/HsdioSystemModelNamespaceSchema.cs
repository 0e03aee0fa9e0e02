using Foundation;
using NationalInstruments.DynamicProperties;
using NationalInstruments.HighSpeedDigital.SystemDesign.Resources;
using NationalInstruments.SourceModel.Persistence;
using System.ComponentModel.Composition;

namespace NationalInstruments.HighSpeedDigital.SystemDesign.SystemModel
{
    /// <summary>
    /// Namespace schema information for the Hsdio System Designer model
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [PreserveAttribute(AllMembers = true)]
    [ParsableNamespaceSchema(ParsableNamespaceName, CurrentVersion)]
    public sealed class HsdioSystemModelNamespaceSchema : NamespaceSchema
    {
        /// <summary>
        /// Every kind and XName in this plugin uses this namespace, so changing it would orphan
        /// saved models.
        /// </summary>
        public const string ParsableNamespaceName = "http://www.ni.com/Hsdio.SystemDesign.plugin/SystemModel";
        /// <summary>
        /// Parsed for both the current and the oldest compatible version, so raising it also drops
        /// compatibility with files saved under older versions.
        /// </summary>
        private const string CurrentVersion = "5.1.0f0";

        /// <summary>
        /// Initializes a new instance of the <see cref="HsdioSystemModelNamespaceSchema"/> class.
        /// </summary>
        public HsdioSystemModelNamespaceSchema() : base(typeof(HsdioSystemModelNamespaceSchema).Assembly)
        {
            // Version and OldestCompatibleVersion are set to the same value, so only files at
            // exactly this schema version count as compatible.
            Version = VersionExtensions.Parse(CurrentVersion);
            OldestCompatibleVersion = VersionExtensions.Parse(CurrentVersion);
        }

        /// <summary>
        /// Gets the name of the feature set represented by this namespace schema
        /// </summary>
        public override string FeatureSetName
        {
            get { return LocalizedStrings.HsdioSystemDesignpluginSystemModelFeatureName; }
        }

        /// <summary>
        /// Gets the name of the namespace that this schema is suitable for parsing
        /// </summary>
        public override string NamespaceName
        {
            get { return ParsableNamespaceName; }
        }
    }
}
