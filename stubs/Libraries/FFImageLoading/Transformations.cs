// Stand-in for Xamarin.FFImageLoading.Work and .Transformations: the transformations the cells
// set on images, as the settings that the platform's bitmap code applies.
namespace FFImageLoading.Work
{
    /// <summary>A change the platform's bitmap code makes to an image before it is shown.</summary>
    public interface ITransformation
    {
    }

    public enum LoadingPriority
    {
        Lowest = -20,
        Low = -10,
        Normal = 0,
        High = 10,
        Highest = 20
    }
}

namespace FFImageLoading.Transformations
{
    using FFImageLoading.Work;

    /// <summary>Tints the image with a colour given as #RRGGBB or #AARRGGBB.</summary>
    public class TintTransformation : ITransformation
    {
        public TintTransformation(string hexColor) => HexColor = hexColor;

        public string HexColor { get; set; }

        /// <summary>Paints every opaque pixel in the colour instead of blending it.</summary>
        public bool EnableSolidColor { get; set; }
    }

    /// <summary>Crops the image to a circle, with an optional border.</summary>
    public class CircleTransformation : ITransformation
    {
        public CircleTransformation() : this(0d, null)
        {
        }

        public CircleTransformation(double borderSize, string borderHexColor)
        {
            BorderSize = borderSize;
            BorderHexColor = borderHexColor;
        }

        public double BorderSize { get; set; }

        public string BorderHexColor { get; set; }
    }

    /// <summary>Rounds the corners with the given radius.</summary>
    public class RoundedTransformation : ITransformation
    {
        public RoundedTransformation(double radius) => Radius = radius;

        public double Radius { get; set; }
    }

    public enum CornerTransformType
    {
        TopLeftCut = 1,
        TopRightCut = 2,
        BottomLeftCut = 4,
        BottomRightCut = 8,
        TopLeftRounded = 16,
        TopRightRounded = 32,
        BottomLeftRounded = 64,
        BottomRightRounded = 128,
        AllCut = TopLeftCut | TopRightCut | BottomLeftCut | BottomRightCut,
        AllRounded = TopLeftRounded | TopRightRounded | BottomLeftRounded | BottomRightRounded
    }

    /// <summary>Cuts or rounds the chosen corners to one size.</summary>
    public class CornersTransformation : ITransformation
    {
        public CornersTransformation(double cornersSize, CornerTransformType cornersTransformType)
        {
            CornersSize = cornersSize;
            CornersTransformType = cornersTransformType;
        }

        public double CornersSize { get; set; }

        public CornerTransformType CornersTransformType { get; set; }
    }

    /// <summary>Fills the transparent parts with a colour given as hex.</summary>
    public class ColorFillTransformation : ITransformation
    {
        public ColorFillTransformation(string hexColor) => HexColor = hexColor;

        public string HexColor { get; set; }
    }
}
