using System;

namespace Valdafen.Utilities.Attributes
{
    /// <summary>
    /// Marks a property that <see cref="Generators.ChecksumGenerator"/> leaves out of the checksum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IgnoreForChecksumAttribute : Attribute
    {
    }
}
