/*
 * A flag set: Bold 1, Italic 2, Strike 4, Underline 8 and TapCommand 64, so Bold|Underline is 9;
 * no member uses 16 or 32.
 */
namespace TelleTix.Core.Messages {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    [Flags]
    public enum MyFontAttributes {
        None = 0,
        Bold = 1 << 0,

        Italic = 1 << 1,

        Strike = 1 << 2,

        Underline = 1 << 3,

        TapCommand = 1 << 6,
    }
}
