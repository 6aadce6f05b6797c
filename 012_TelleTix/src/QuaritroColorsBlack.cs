/*
 * Black variant of the dark color scheme, shared through one static instance, changing only the
 * layout background.
 */
using Xamarin.Forms;

namespace TelleTix
{
    public class QuaritroColorsBlack : QuaritroColorsDark
    {
        public static QuaritroColorsBlack Instance { get; }

        static QuaritroColorsBlack()
        {
            Instance = new QuaritroColorsBlack();
        }

        public override Color LayoutBackgroundColor { get; } = Color.Black;
    }
}
