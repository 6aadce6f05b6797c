using System.Collections.Generic;
using Img = TelleTix.Controls.MyCachedImage;
using App.Controls;
using TelleTix.Cells;
using Xamarin.Forms;
using TelleTix.Core.Settings;
using static TelleTix.GuiHelper;
using System.Reactive.Linq;
using App.Extensions;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using ITransformation = FFImageLoading.Work.ITransformation;
using Field = TelleTix.Controls.Models.DetailsFields.OneImageField;
using TelleTix.Controls;

namespace Renlalix.Cells
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
    public class TelleTixDetailsFieldOneImageCell : DetailsFieldViewCellBase
    {
        /// <summary>
        /// Builds a single-cell grid holding one image 150 high with all corners rounded by 7.
        /// </summary>
        public TelleTixDetailsFieldOneImageCell()
        {
            var image = new Img
            {                
                HorizontalOptions = LayoutOptions.StartAndExpand,
                CacheDuration = ImageCacheDuration,
                HeightRequest = 150,
                Transformations = new List<ITransformation>() { new CornersTransformation(7, CornerTransformType.AllRounded) }
            };
            // The image source follows ImagePath on the cell's binding context, so it changes when
            // the bound field changes.
            image.SetBinding(Img.SourceProperty, nameof(Field.ImagePath));

            var grid = new CompressedGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,                
                RowDefinitions = {new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) } },
                ColumnDefinitions = { new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) } },
                Padding = new Thickness(TelleTixDetailsFieldViewCell.TelleTixLeftMargin, 10, 10, 10)
            };

            // Shares the row background colour used for uneven list items.
            grid.BackgroundColor = Colors.UnevenListItemRowBackground;
            grid.Add(image, 0, 0);
            	            
            SetView(grid);
        }                
    }
}
