/*
 * One-row image text field that adds a third image source, named SecondImagePath, for the view to
 * bind.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(TwoImageOneRowTextDisplayFieldView))]
    public class TwoImageOneRowTextDisplayField : ImageOneRowTextDisplayField
    {
        ImageSource toimagePath;
        public ImageSource SecondImagePath
        {
            get { return toimagePath; }
            set { SetProperty(ref toimagePath, value); }
        }
    }
}
