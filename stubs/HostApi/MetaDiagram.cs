// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.Shell;

namespace NationalInstruments.MetaDiagram.SourceModel
{
    /// <summary>
    /// Metadata that a plug-in adds to a catalog item, given by the addendum's attributes.
    /// </summary>
    public interface ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Metadata added to the catalog item <typeparamref name="TCatalogItem"/>.
    /// </summary>
    public interface ICatalogMetadataAddendum<TCatalogItem> : ICatalogMetadataAddendum
    {
    }

    /// <summary>
    /// Exports a <see cref="ICatalogMetadataAddendum"/> to the host's catalog.
    /// </summary>
    public sealed class AddMetadataToCatalogAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddMetadataToCatalogAttribute"/> class.
        /// </summary>
        public AddMetadataToCatalogAttribute(Type addendumType) : base(typeof(ICatalogMetadataAddendum))
        {
            AddendumType = addendumType;
        }

        public Type AddendumType { get; }
    }

    /// <summary>
    /// A catalog item's palette entry: its name's resource key, category, order and icons.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithPaletteDisplayInfoMetadataAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WithPaletteDisplayInfoMetadataAttribute"/> class.
        /// </summary>
        public WithPaletteDisplayInfoMetadataAttribute(Type displayInfoType, string nameKey)
        {
            DisplayInfoType = displayInfoType;
            NameKey = nameKey;
        }

        public Type DisplayInfoType { get; }

        public string NameKey { get; }

        public string SmallIconPath { get; set; }

        public string PaletteIconPath { get; set; }

        public Type ParentCategory { get; set; }

        /// <summary>
        /// Gets or sets the order within the category: lower weights come first.
        /// </summary>
        public double Weight { get; set; }
    }

    /// <summary>
    /// The icons that the diagram shows for a catalog item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithDiagramIconsMetadataAttribute : Attribute
    {
        public string SearchIconPath { get; set; }

        public string PartsViewIconPath { get; set; }

        public string IconViewIconPath { get; set; }
    }
}

namespace NationalInstruments.MetaDiagram.Design
{
    /// <summary>
    /// The context of a context menu being raised over a view model.
    /// </summary>
    public class CreateContextMenuRoutedEventArgs : ICommandPresentationContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateContextMenuRoutedEventArgs"/> class.
        /// </summary>
        public CreateContextMenuRoutedEventArgs(IEnumerable<object> selection, object viewModelSource)
        {
            Selection = selection;
            ViewModelSource = viewModelSource;
        }

        public IEnumerable<object> Selection { get; }

        /// <summary>
        /// Gets the view model that the menu is raised over.
        /// </summary>
        public object ViewModelSource { get; }
    }
}
