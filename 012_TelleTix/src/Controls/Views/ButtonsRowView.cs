/*
 * Horizontal row of CustomImageButton views, one per item in the bound ButtonsRow's Buttons
 * collection, spaced 10 apart. Every binding context change and every collection change rebuilds
 * the whole row from scratch. Each button gets its item as its binding context.
 */
using Xamarin.Forms;

namespace TelleTix.Controls.Views
{
    public class ButtonsRowView : FieldViewBase
    {
        private Models.ButtonsRow ViewModel => BindingContext as Models.ButtonsRow;

        public ButtonsRowView()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 10;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext == null)
                return;
            UpdateFormFields();
            ViewModel.Buttons.CollectionChanged += Fields_CollectionChanged;
        }

        void Fields_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateFormFields();
        }

        private void UpdateFormFields()
        {
            // Clearing first keeps the row from duplicating buttons on each rebuild.
            Children.Clear();
            foreach (var c in ViewModel.Buttons)
            {
                var button = new CustomImageButton();
                    button.HorizontalOptions = LayoutOptions.FillAndExpand;
                button.BindingContext = c;
                Children.Add(button);
            }
        }
    }
}
