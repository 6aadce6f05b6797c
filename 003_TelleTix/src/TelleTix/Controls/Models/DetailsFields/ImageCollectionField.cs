/*
 * Models a details row made of several images, each with its own tap command. The constructor
 * copies the given array into an observable collection once. Callers can add to or remove from
 * that collection, but they cannot replace it. The parameterless base constructor is used, so the
 * row has no label, flags or menu actions.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using TelleTix.Core;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.DetailsFields
{
    public class ImageCollectionField : DetailsField
    {
        /// <summary>
        /// ImagePath raises change notification, but Command does not, so a bound view does not
        /// pick up a later change to Command.
        /// </summary>
        public class ImageCollectionItem : ObservableObject
        {
            public ICommand Command { get; set; }
            public ImageSource ImagePath
            {
                get { return imagePath; }
                set { SetProperty(ref imagePath, value, "ImagePath"); }
            }
            private ImageSource imagePath;
        }
        public ObservableCollection<ImageCollectionItem> Items
        {
            get { return _items; }
            private set { SetProperty(ref _items, value, "Items"); }
        }
        private ObservableCollection<ImageCollectionItem> _items;
        public ImageCollectionField(ImageCollectionItem[] items)
        {
            Items = new ObservableCollection<ImageCollectionItem>(items);
        }

    }
}
