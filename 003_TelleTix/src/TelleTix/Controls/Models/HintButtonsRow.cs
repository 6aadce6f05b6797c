/*
 * Form part holding a row of submit buttons whose enabled state follows the row's Enabled value.
 */
using System.Collections.ObjectModel;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models
{
    [InputViewTypeAttribite(typeof(HintButtonsRowView))]
    public class HintButtonsRow : FormPart
    {
        private bool enabled;

        public override bool Enabled
        {
            get => enabled;
            set
            {
                foreach (var btn in Buttons)
                {
                    btn.Enabled = value;
                }
                SetProperty(ref enabled, value);
            }
        }
        
        /// <summary>
        /// Created by a field initializer, so the list already exists when the base constructor's
        /// ReadOnly call reaches the Enabled setter.
        /// </summary>
        public ObservableCollection<SubmitButtonExt> Buttons = new ObservableCollection<SubmitButtonExt>();
    }
}
