namespace TelleTix.Views.Messages {
    using System;

    /// <summary>
    /// Bottom = 0, so an unset position is Bottom.
    /// </summary>
    public enum ViewPosition
    {
        /// <summary>Enum Bottom for value: Bottom</summary>
        Bottom, // 0x00000000
        /// <summary>Enum Top for value: Top</summary>
        Top, // 0x00000001
        /// <summary>Enum Middle for value: Middle</summary>
        Middle, // 0x00000002
        /// <summary>A list scrolled to its first item.</summary>
        First,
        /// <summary>A list scrolled to its last item.</summary>
        Last,
    }
}
