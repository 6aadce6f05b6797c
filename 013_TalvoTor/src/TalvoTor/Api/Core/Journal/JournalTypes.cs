/*
 * Journal entry kinds numbered 0 to 5; zero means Unknown.
 */
namespace TalvoTor.Api.Core.Journal
{
    public enum JournalTypes
    {
        Unknown = 0,

		Launch = 1,

        BarCodeScan = 2,

        AppOpenedFromUrl = 3,

        AppSchemeLink = 4,

        Checkpoint = 5
    }
}
