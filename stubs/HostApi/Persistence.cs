// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.ComponentModel.Composition;
using System.Reflection;

namespace NationalInstruments.SourceModel.Persistence
{
    /// <summary>
    /// Tells the host which namespace of saved models a plug-in parses, and at which versions.
    /// </summary>
    public abstract class NamespaceSchema
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceSchema"/> class for the plug-in <paramref name="assembly"/>.
        /// </summary>
        protected NamespaceSchema(Assembly assembly)
        {
            Assembly = assembly;
        }

        public Assembly Assembly { get; }

        /// <summary>
        /// Gets the version that files are saved at.
        /// </summary>
        public Version Version { get; protected set; }

        /// <summary>
        /// Gets the oldest version that can still be read.
        /// </summary>
        public Version OldestCompatibleVersion { get; protected set; }

        public abstract string FeatureSetName { get; }

        public abstract string NamespaceName { get; }
    }

    /// <summary>
    /// Exports a <see cref="NamespaceSchema"/> for the namespace and version it names.
    /// </summary>
    public sealed class ParsableNamespaceSchemaAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParsableNamespaceSchemaAttribute"/> class.
        /// </summary>
        public ParsableNamespaceSchemaAttribute(string namespaceName, string version) : base(typeof(NamespaceSchema))
        {
            NamespaceName = namespaceName;
            Version = version;
        }

        public string NamespaceName { get; }

        public string Version { get; }
    }
}
