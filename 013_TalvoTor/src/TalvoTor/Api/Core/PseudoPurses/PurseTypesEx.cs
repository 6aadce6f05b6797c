namespace TalvoTor.Api.Core.PseudoPurses
{
    /// <summary>
    /// Pseudo-purse systems that Api.Portable.Core.PurseTypes does not name; their ids run before
    /// its PseudoPurseSBP (103) and PseudoPurseWmidCards (104).
    /// </summary>
    public enum PurseTypesEx
    {
        BtcPurse = 101,

        EthPurse = 102
    }
}
