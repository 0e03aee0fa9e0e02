// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.Core;

namespace NationalInstruments.Shell
{
    /// <summary>
    /// What a command's content is created for.
    /// </summary>
    public interface ICommandPresentationContext
    {
        IEnumerable<object> Selection { get; }
    }

    /// <summary>
    /// Creates the commands that a window shows; the host's own content is none here.
    /// </summary>
    public abstract class PushCommandContent
    {
        public virtual void CreateCommandContentForElement(ICommandPresentationContext context)
        {
        }

        public virtual void CreateCommandContentForSelection(ICommandPresentationContext context)
        {
        }

        public virtual void CreateContextMenuContent(ICommandPresentationContext context, PlatformVisual sourceVisual)
        {
        }
    }

    /// <summary>
    /// Exports a <see cref="PushCommandContent"/> to the host.
    /// </summary>
    public sealed class ExportPushCommandContentAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportPushCommandContentAttribute"/> class.
        /// </summary>
        public ExportPushCommandContentAttribute() : base(typeof(PushCommandContent))
        {
        }
    }

    /// <summary>
    /// The window keyword that a command content is bound to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BindsToKeywordAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindsToKeywordAttribute"/> class.
        /// </summary>
        public BindsToKeywordAttribute(string keyword)
        {
            Keyword = keyword;
        }

        public string Keyword { get; }
    }
}
