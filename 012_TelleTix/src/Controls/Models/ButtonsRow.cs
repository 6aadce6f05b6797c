/*
 * Holds a row of submit buttons that are enabled or disabled together through this part's own
 * Enabled flag.
 */
namespace TelleTix.Controls.Models
{
    using System.Collections.ObjectModel;

    using TelleTix.Core.Attributes;
    using TelleTix.Controls.Views;

    [InputViewTypeAttribite(typeof(ButtonsRowView))]
    public class ButtonsRow : FormPart
    {
        private bool enabled;
        public override bool Enabled
        {
            get => enabled;
            set
            {
                // Each button is switched before the row's own flag is stored, so buttons added to
                // the collection later keep their own Enabled value until the setter runs again.
                foreach (var b in this.Buttons)
                {
                    b.Enabled = value;
                }
                this.SetProperty(ref this.enabled, value);
            }
        }

        public ObservableCollection<SubmitButtonExt> Buttons = new ObservableCollection<SubmitButtonExt>();
    }
}
