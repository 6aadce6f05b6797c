namespace App.Droid.Quaritro.UI
{
    /// <summary>
    /// Font sizes named by their use.
    /// </summary>
    public static class FontHelper
    {
        /// <summary>
        /// Size of small helper text beside an amount (the currency after it), as Android's 12sp
        /// helper text.
        /// </summary>
        public const double SIZE_HELPER = 12;
    }
}
