/*
 * Flag set; values combine by OR, e.g. Messages|Invoices = 5.
 */
using System;

namespace TalvoTor.Api.Core
{
    [Flags]
    public enum MsgRemType
    {
        Messages = 1,
        Trans = 2,
        Invoices = 4
    }
}
