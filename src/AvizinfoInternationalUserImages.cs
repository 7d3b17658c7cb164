/*
 * Describes a user image through four properties, each backed by a private field that the debugger
 * hides and set with no checks.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Obsalin
{
    public class AvizinfoInternationalUserImages
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string externalIdValue;
        public string external_id
        {
            get => externalIdValue;
            set => externalIdValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int heightValue;
        /// <summary>
        /// height is an int that stays 0 until it is assigned, and negative values are accepted.
        /// </summary>
        public int height
        {
            get => heightValue;
            set => heightValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long idValue;
        /// <summary>
        /// id is a long, separate from the string external_id, and defaults to 0.
        /// </summary>
        public long id
        {
            get => idValue;
            set => idValue = value;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string urlValue;
        public string url
        {
            get => urlValue;
            set => urlValue = value;
        }
    }
}
