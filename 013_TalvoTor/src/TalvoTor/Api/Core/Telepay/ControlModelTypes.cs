/*
 * Control kinds numbered 0 to 9 consecutively, with Card set apart at 100.
 */
namespace TalvoTor.Api.Core.Telepay
{
    public enum ControlModelTypes
    {
        Control = 0,

        SingleField = 1,

        Input = 2,

        Textbox = 3,

        Select = 4,

        Numeric = 5,

        Date = 6,

        Label = 7,

        Dynamic = 8,

        Phone = 9,

        Card = 100,
    }
}
