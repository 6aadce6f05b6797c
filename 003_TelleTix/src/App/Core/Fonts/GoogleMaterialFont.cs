namespace App.Core.Fonts
{
	/// <summary>
	/// Icons from Google's Material Icons font, by glyph code.
	/// </summary>
	public static class GoogleMaterialFont
	{
		public const string FontFamily = "MaterialIcons-Regular.ttf#Material Icons";

		public static MyFontImageSource CreateIcon(string glyph)
		{
			return new MyFontImageSource
			{
				FontFamily = FontFamily,
				Glyph = glyph,
			};
		}
	}
}
