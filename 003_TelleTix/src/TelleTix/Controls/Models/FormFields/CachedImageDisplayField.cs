/*
 * Display-only field that holds an image source, the margin around it and a refresh command for
 * the view to bind. Each setter goes through SetProperty, so replacing the source or command after
 * binding reaches the view.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{

    [InputViewTypeAttribite(typeof(CachedImageDisplayFieldView))]
    public class CachedImageDisplayField : FormFieldPart
    {
        Thickness _margin;
        public Thickness Margin
        {
            get { return _margin; }
            set { SetProperty(ref _margin, value); }
        }

        ImageSource source;

        public ImageSource Source
        {
            get { return source; }
            set { SetProperty(ref source, value); }
        }

        ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get { return refreshCommand; }
            set { SetProperty(ref refreshCommand, value); }
        }
    }
}
