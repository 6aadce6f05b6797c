namespace TelleTix.ViewModels
{
    /// <summary>
    /// What a call screen starts with: the room, the other side (none for a room joined by link),
    /// whether video is on and whether this side is calling.
    /// </summary>
    public abstract class RoomInitData
    {
        protected RoomInitData(string roomId, string wmid, bool videoEnabled, bool isOutgoing)
        {
            RoomId = roomId;
            Wmid = wmid;
            VideoEnabled = videoEnabled;
            IsOutgoing = isOutgoing;
        }

        public string RoomId { get; }
        public string Wmid { get; }
        public string Nick { get; set; }
        public bool VideoEnabled { get; }
        public bool IsOutgoing { get; }
    }

    /// <summary>
    /// A call this side starts to a contact.
    /// </summary>
    public class OutgoingRoomInitData : RoomInitData
    {
        public OutgoingRoomInitData(string roomId, string wmid, bool videoEnabled) : base(roomId, wmid, videoEnabled, true)
        {
        }
    }

    /// <summary>
    /// A contact's call this side answers.
    /// </summary>
    public class IncomingRoomInitData : RoomInitData
    {
        public IncomingRoomInitData(string roomId, string wmid, bool videoEnabled) : base(roomId, wmid, videoEnabled, false)
        {
        }
    }

    /// <summary>
    /// A room joined by its link or a published-video push: no caller, video off unless asked.
    /// </summary>
    public class PlainRoomInitData : RoomInitData
    {
        public PlainRoomInitData(string roomId, bool videoEnabled = false) : base(roomId, null, videoEnabled, false)
        {
        }
    }
}
