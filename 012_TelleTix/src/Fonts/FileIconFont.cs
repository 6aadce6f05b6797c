using System.Runtime.CompilerServices;
using App.Core.Fonts;

namespace TelleTix.Fonts
{
    /// <summary>
    /// Static and stateless: every member is either a compile-time constant or a factory that
    /// builds a fresh object, so nothing here needs initializing and no mutable state is shared.
    /// </summary>
    public static class FileIconFont
    {
        /// <summary>
        /// A plain ASCII space that lies outside the glyph range below; it is not an icon and shows
        /// as blank space in any font.
        /// </summary>
        public const string Space = " ";

        public const string Flaticon001Aac = "\uF100";
        public const string Flaticon002Zip = "\uF101";
        public const string Flaticon003Add =  "\uF102";
        public const string Flaticon004Folder = "\uF103";
        public const string Flaticon005Ai =   "\uF104";
        public const string Flaticon0067z =   "\uF105";
        public const string Flaticon007Zip =  "\uF106";
        public const string Flaticon008Audio =   "\uF107";
        public const string Flaticon009Bmp =  "\uF108";
        public const string Flaticon010Cart =  "\uF109";
        public const string Flaticon011Folder =  "\uF10A";
        public const string Flaticon012CloudComputing =  "\uF10B";
        public const string Flaticon013Folder =  "\uF10C";
        public const string Flaticon014File =  "\uF10D";
        public const string Flaticon015ZipFileFormat =  "\uF10E";
        public const string Flaticon016Folder =  "\uF10F";
        public const string Flaticon017Folder =  "\uF110";
        public const string Flaticon018File =  "\uF111";
        public const string Flaticon019File =  "\uF112";
        public const string Flaticon020Document =  "\uF113";
        public const string Flaticon021Folder =  "\uF114";
        public const string Flaticon022Folder =  "\uF115";
        public const string Flaticon023Download =  "\uF116";
        public const string Flaticon024Dwg =  "\uF117";
        public const string Flaticon025Eps =  "\uF118";
        public const string Flaticon026Folder =  "\uF119";
        public const string Flaticon027File =  "\uF11A";
        public const string Flaticon028Exe =  "\uF11B";
        public const string Flaticon029Eye =  "\uF11C";
        public const string Flaticon030Eye =  "\uF11D";
        public const string Flaticon031Folder =  "\uF11E";
        public const string Flaticon032Favorite =  "\uF11F";
        public const string Flaticon033Fbx =  "\uF120";
        public const string Flaticon034Folder =  "\uF121";
        public const string Flaticon035Filter =  "\uF122";
        public const string Flaticon036Folder =  "\uF123";
        public const string Flaticon037Setting =  "\uF124";
        public const string Flaticon038Gif =  "\uF125";
        public const string Flaticon039Gis =  "\uF126";
        public const string Flaticon040Folder =  "\uF127";
        public const string Flaticon041File =  "\uF128";
        public const string Flaticon042Folder =  "\uF129";
        public const string Flaticon043File =  "\uF12A";
        public const string Flaticon044Hidden =  "\uF12B";
        public const string Flaticon045Folder =  "\uF12C";
        public const string Flaticon046Home =  "\uF12D";
        public const string Flaticon047Jpg =  "\uF12E";
        public const string Flaticon048Key =  "\uF12F";
        public const string Flaticon049File =  "\uF130";
        public const string Flaticon050Kml =  "\uF131";
        public const string Flaticon051Kmz =  "\uF132";
        public const string Flaticon052Folder =  "\uF133";
        public const string Flaticon053File =  "\uF134";
        public const string Flaticon054Folder =  "\uF135";
        public const string Flaticon055File =  "\uF136";
        public const string Flaticon056Folder =  "\uF137";
        public const string Flaticon057File =  "\uF138";
        public const string Flaticon058Folder =  "\uF139";
        public const string Flaticon059File =  "\uF13A";
        public const string Flaticon060Mp3 =  "\uF13B";
        public const string Flaticon061Folder =  "\uF13C";
        public const string Flaticon062Folder =  "\uF13D";
        public const string Flaticon063File =  "\uF13E";
        public const string Flaticon064Folder =  "\uF13F";
        public const string Flaticon065Obj =  "\uF140";
        public const string Flaticon066Ogg =  "\uF141";
        public const string Flaticon067Otf =  "\uF142";
        public const string Flaticon068File =  "\uF143";
        public const string Flaticon069Folder =  "\uF144";
        public const string Flaticon070Pdf =  "\uF145";
        public const string Flaticon071Png =  "\uF146";
        public const string Flaticon072Ppt =  "\uF147";
        public const string Flaticon073Ps =  "\uF148";
        public const string Flaticon074Psd =  "\uF149";
        public const string Flaticon075Rar =  "\uF14A";
        public const string Flaticon076Raw =  "\uF14B";
        public const string Flaticon077Save =  "\uF14C";
        public const string Flaticon078Folder =  "\uF14D";
        public const string Flaticon079File =  "\uF14E";
        public const string Flaticon080Shield =  "\uF14F";
        public const string Flaticon081Shield =  "\uF150";
        public const string Flaticon082Apk =  "\uF151";
        public const string Flaticon083Sun =  "\uF152";
        public const string Flaticon084File =  "\uF153";
        public const string Flaticon085Tar =  "\uF154";
        public const string Flaticon086Tif =  "\uF155";
        public const string Flaticon087Trash =  "\uF156";
        public const string Flaticon088File =  "\uF157";
        public const string Flaticon089Ttf =  "\uF158";
        public const string Flaticon090Umbrella =  "\uF159";
        public const string Flaticon091Padlock =  "\uF15A";
        public const string Flaticon092File =  "\uF15B";
        public const string Flaticon093Upload =  "\uF15C";
        public const string Flaticon094Upload =  "\uF15D";
        public const string Flaticon095Upload =  "\uF15E";
        public const string Flaticon096Wav =  "\uF15F";
        public const string Flaticon097Wma =  "\uF160";
        public const string Flaticon098Wrench =  "\uF161";
        public const string Flaticon099Wrench =  "\uF162";
        public const string Flaticon100Zip =  "\uF163";

        /// <summary>
        /// The inlining attribute only asks the JIT to inline the call; the result is the same
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MyFontImageSource CreateIcon(string glyph)
        {
            // A new instance is built on every call, so callers never share one image source. The
            // FontFamily value follows the Xamarin.Forms file#family form, naming the font file
            // and then the family inside it. The glyph is assigned without any check, so a string
            // outside the constant set, an empty string or null is passed through as given.
            return new MyFontImageSource
            {
                FontFamily = "Flaticon.ttf#Flaticon",
                Glyph = glyph,
            };
        }
    }
}
