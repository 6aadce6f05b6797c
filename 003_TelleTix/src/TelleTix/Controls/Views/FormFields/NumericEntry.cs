namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// Entry for amounts; NumericExtendedEntryRenderer lets through digits and one decimal separator.
    /// </summary>
    public class NumericEntry : MyEntry {
    }
}
