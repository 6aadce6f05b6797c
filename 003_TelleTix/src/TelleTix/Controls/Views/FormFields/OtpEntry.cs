namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// The entry of a one-time code sent by SMS; its own type lets the platform side offer the
    /// received code.
    /// </summary>
    public class OtpEntry : MyEntry {
    }
}
