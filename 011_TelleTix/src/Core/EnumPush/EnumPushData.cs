/*
 * Holds the fields one enumeration push carries: challenge, response, context id and session id.
 * NotSupportedEnumPushSource satisfies IEnumPushSource with empty Start and Stop, so its callback
 * is never invoked.
 */
using System;

namespace TelleTix.Core.EnumPush
{
    public class EnumPushData
    {
        public string Challenge { get; set; }
        public string Response { get; set; }
        public string CtxId { get; set; }
        public string Sid { get; set; }
    }

    public class NotSupportedEnumPushSource : IEnumPushSource
    {
      public void Start(string id, int aid, long sid, Action<EnumPushData> a)
      {
      }

      public void Stop()
      {
      }
    }
}
