// Stands in for the host application's API, which can't be had here: only what the plug-in calls.
using System;

namespace Foundation
{
    /// <summary>
    /// Asks the host's linker to keep a type and, when <see cref="AllMembers"/> is set, its members.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets whether every member of the type is kept.
        /// </summary>
        public bool AllMembers { get; set; }
    }
}
