namespace App.Utils.Extensions
{
    public static class MathExtensions
    {
        public static double Clamp(this double value, double min, double max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
