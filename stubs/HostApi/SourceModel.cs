// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.ComponentModel.Composition;

namespace NationalInstruments.SourceModel
{
    /// <summary>
    /// The persisted name of a kind: a local name in a namespace. Two kind names are equal when both parts are.
    /// </summary>
    public sealed record KindName(string Name, string NamespaceName)
    {
        /// <summary>
        /// Gets the kind name <paramref name="name"/> in <paramref name="namespaceName"/>.
        /// </summary>
        public static KindName Get(string name, string namespaceName)
        {
            return new KindName(name, namespaceName);
        }

        public override string ToString()
        {
            return "{" + NamespaceName + "}" + Name;
        }
    }

    /// <summary>
    /// Exports a kind to the host.
    /// </summary>
    public sealed class ExportKindAttribute : ExportAttribute
    {
        /// <summary>
        /// The contract under which the host finds the kinds.
        /// </summary>
        public const string KindContract = "NationalInstruments.SourceModel.Kind";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportKindAttribute"/> class.
        /// </summary>
        public ExportKindAttribute(Type kindType) : base(KindContract, typeof(object))
        {
            KindType = kindType;
        }

        public Type KindType { get; }
    }

    /// <summary>
    /// The help topic that the host opens for a palette entry.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithContextHelpMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithContextHelpMetadataAttribute"/> class.
        /// </summary>
        public WithContextHelpMetadataAttribute(string keyword, string category)
        {
            Keyword = keyword;
            Category = category;
        }

        public string Keyword { get; }

        public string Category { get; }
    }
}
