/*
 * A serializable BaseConfiguration subtype that adds no members of its own.
 */
using System;

namespace GaldaBex
{
    [Serializable]
    public class BuildConfiguration : BaseConfiguration
    {
    }
}
