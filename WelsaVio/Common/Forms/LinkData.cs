/*
 * Carries one link as a mutable value type (two ordinals, a subtype, and lag and lead durations),
 * with an enum naming the link's direction.
 */
using MelmeVex;                                       // Duration
using SymeRix;                               // Link

namespace WelsaVio.Common.Forms
{
    public struct LinkData
    {
        public int              SinkOrdinal;
        public int              SourceOrdinal;
        public Link.SubTypes    SubType;
        public Duration         LagDuration;
        public Duration         LeadDuration;
    }

    /// <summary>
    /// The explicit values 0 and 1 keep each member's stored number fixed even if members are
    /// reordered.
    /// </summary>
    public enum LinksEnum
    {
        Successor   = 0,
        Predecessor = 1,
    }
}
