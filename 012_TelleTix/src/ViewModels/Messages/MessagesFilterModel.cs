/*
 * Keeps a messages filter, made of a filter type plus a correspondent's id and nick, and turns it
 * into a query value and a title; the constructor starts it as a Correspondent filter.
 */
using Api.Portable.Core;
using Resx;
using System;

namespace TelleTix.ViewModels.Messages
{
    public class MessagesFilterModel
    {
        public MessagesFilter Type { get; set; }

        public string CorrWmid { get; set; }

        public string CorrNick { get; set; }

        public MessagesFilterModel(string wmid, string nick)
        {
            Type = MessagesFilter.Correspondent;
            CorrWmid = wmid;
            CorrNick = nick;
        }

        /// <summary>
        /// Only the Correspondent type yields the id; Income and any other type give null.
        /// </summary>
        public string GetFilterValue()
        {
            switch (Type)
            {
                case MessagesFilter.Income: return null;
                case MessagesFilter.Correspondent: return CorrWmid;
                default: return null;
            }
        }

        public string GetTitleValue()
        {
            switch (Type)
            {
                case MessagesFilter.Income: return null;
                // When the nick is null the title falls back to the id.
                case MessagesFilter.Correspondent: return CorrNick ?? CorrWmid;
                default: return null;
            }
        }
    }
}
