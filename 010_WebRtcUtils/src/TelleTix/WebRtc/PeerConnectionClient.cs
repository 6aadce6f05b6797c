/*
 * Holds the room and signaling settings, the state kept for each remote peer, and the SDP observer
 * that drives the offer/answer exchange. When the WebRTC library creates a description,
 * SDPObserver rewrites its codec preference and stores it. It then posts SetLocalDescription onto
 * the client's executor. When a description is set, the observer reads its PeerConnectionEntry to
 * decide whether to report the local description through the client's events, drain queued
 * candidates, or only log. Failures caused by out-of-order signaling are dropped, and all other
 * failures go to the client's reportError.
 */
using Android.Util;
using Org.Webrtc;
using System;
using System.Collections.Generic;
using AudioTrack = Org.Webrtc.AudioTrack;

namespace TelleTix.WebRtc
{

	public class RoomConnectionParameters
	{
		public string roomUrl;
		public string roomId;
		public string userName; // Friendly name when joining room

		public bool loopback;

		public RoomConnectionParameters(string roomUrl, string roomId, bool loopback, string userName)
		{
			this.roomUrl = roomUrl;
			this.roomId = roomId;
			this.loopback = loopback;
			this.userName = userName;
		}
	}

	public class SignalingParameters
	{
		public List<PeerConnection.IceServer> iceServers;
		public bool sendOffer;
		public string ownEasyRtcId;
		public string wssUrl;
		public string wssPostUrl;
		public SessionDescription offerSdp;
		public List<IceCandidate> iceCandidates;
		public bool reconnect;

		public SignalingParameters(List<PeerConnection.IceServer> iceServers, bool sendOffer, string clientId,
			string wssUrl, string wssPostUrl, SessionDescription offerSdp, List<IceCandidate> iceCandidates)
		{
			this.iceServers = iceServers;
			this.sendOffer = sendOffer;
			// The clientId argument is stored as ownEasyRtcId.
			this.ownEasyRtcId = clientId;
			this.wssUrl = wssUrl;
			this.wssPostUrl = wssPostUrl;
			this.offerSdp = offerSdp;
			this.iceCandidates = iceCandidates;
		}
	}
    
    /// <summary>
    /// One observer serves both create and set calls for its entry, so the SDP saved on create is
    /// the one later reported on set.
    /// </summary>
    public class SDPObserver : Java.Lang.Object, ISdpObserver
    {
		/// <summary>
		/// While true, all four callbacks return at once, so callbacks that arrive after it is set
		/// have no effect.
		/// </summary>
		public bool disabled = false;

        private const string TAG = nameof(SDPObserver);
        private readonly PeerConnectionEntry entry;
		private readonly PeerConnectionClient _client;
		/// <summary>
		/// Written in OnCreateSuccess and reported from OnSetSuccess; it stays null until a create
		/// succeeds on this instance.
		/// </summary>
		SessionDescription localSdp;


		public SDPObserver(PeerConnectionEntry entry, PeerConnectionClient client) : base()
		{
			this.entry = entry;
			this._client = client;
		}

        // GLOBAL OBSERVER FOR PEERCONNECTION //
        #region ISdpObserver implementation

        public void OnCreateSuccess(SessionDescription origSdp)
        {
			if (disabled)
            {
                return;
            }
            String sdpDescription = origSdp.Description;
            // ISAC is put first for audio when the client asks for it, and the video codec is
            // reordered only for video calls.
            if (_client.preferIsac)
            {
                sdpDescription = PeerConnectionClient.preferCodec(sdpDescription, "ISAC", true);
            }
            if (_client.videoCallEnabled)
            {
                sdpDescription = PeerConnectionClient.preferCodec(sdpDescription, _client.preferredVideoCodec, false);
            }
            // The new description keeps the original type (offer or answer) but carries the
            // rewritten text.
            SessionDescription sdp = new SessionDescription(origSdp.SdpType, sdpDescription);
            localSdp = sdp; //save for afterwards

            // The connection and error flag are checked again when the task runs, because the
            // connection may be gone or an error raised between the callback and execution.
            _client.executor.Execute(new Java.Lang.Runnable(() =>
            {
                if (entry.peerConnection != null && !_client.isError)
                {
                    Log.Debug(TAG, "Set local SDP from " + sdp.SdpType?.ToString());
                    // Passing this observer routes the result of the local set back to
                    // OnSetSuccess or OnSetFailure here.
                    entry.peerConnection.SetLocalDescription(this, sdp);
                }
            }));
        }

        public void OnSetSuccess()
        {
			if (disabled)
            {
                return;
            }
            _client.executor.Execute(new Java.Lang.Runnable(() =>
            {
                if (entry.peerConnection == null || _client.isError) { return; }
                // isOffer looks at the local description's type, so on the offering side both set
                // successes land in this branch.
                if (entry.isOffer())
                {
                    // For the offerer, the first success has no remote SDP yet, so the offer is
                    // reported for sending. The second success follows setting the remote answer.
                    if (entry.peerConnection.RemoteDescription == null) //We've just set our local SDP
                    {
                        Log.Debug(TAG, "Local SDP set succesfully");
                        _client.events.onLocalDescription(localSdp, entry.easyRtcId, true);
                    }
                    else
                    {//because..for an offer, we set the local SDP, receive an answer, set the remote SDP. Now we have an answer so just to the drain...
                        if (entry.forceOffer)
                        {//then we actually want to send an offer
                            // Cleared before reporting, so the next set success on this entry
                            // drains candidates instead of sending the offer again.
                            entry.forceOffer = false; //because...it gets complicated...otherwise
                            Log.Debug(TAG, "Remote SDP set successfully, force offer, easyRtcId = " + entry.easyRtcId);
                            _client.events.onLocalDescription(localSdp, entry.easyRtcId, true);
                        }
                        else
                        {
                            Log.Debug(TAG, "Remote SDP set successfully (drainCandidates), easyRtcId = " + entry.easyRtcId);
                            _client.drainCandidates(entry);
                        }
                    }
                }
                else
                {
                    // For the answerer, the remote offer is set first while the local description
                    // is still null, so that success is only logged. After the local answer is
                    // set, both descriptions exist, so the answer is reported and candidates are
                    // drained.
                    if (entry.peerConnection.LocalDescription != null)
                    {
                        Log.Debug(TAG, "Local SDP set succesfully");
                        _client.events.onLocalDescription(localSdp, entry.easyRtcId, false);
                        _client.drainCandidates(entry);
                    }
                    else
                    {
                        Log.Debug(TAG, "Remote SDP set succesfully");
                    }
                }
            }));
        }

        public void OnCreateFailure(string error)
        {
            if (disabled)
            {
                return;
            }

            // A null error skips both checks and is reported as "createSDP error: " with nothing
            // after it.
            if (error != null)
            {
				// Such failures are dropped without telling the client or its events.
				if (error.Contains("Called in wrong state"))
				{
					//Specific case - signalling messages arrive out of order and try to make us handle these akwardly, ignore initially as we'll receive
					//the message agian
					return;
				}
			}

			_client.reportError("createSDP error: " + error);
        }

        public void OnSetFailure(string error)
        {
            if (disabled)
            {
                return;
            }

            if (error != null)
            {
				if (error.Contains("Called in wrong state"))
				{
					//Specific case - signalling messages arrive out of order and try to make us handle these akwardly, ignore initially as we'll receive
					//the message agian
					return;
				}
				// This failure is also dropped without any report.
				if (error.Contains("Failed to set SSL role"))
				{ //the description that we have just tried to set is not valid at the moment
					//IGNORE,
					return;
				}
			}
            _client.reportError("setSDP error: " + error);
        }

        #endregion

    }


	public class PeerConnectionEntry : Java.Lang.Object
    {
		public string easyRtcId;
		public bool isInitiator;
		/// <summary>
		/// Read by the client's drainCandidates, which this observer calls only once both
		/// descriptions are in place.
		/// </summary>
		public List<IceCandidate> queuedRemoteCandidates;
		public SignalingParameters signalingParameters;

		/// <summary>
		/// A state of Disconnected or Failed counts, and a missing connection returns false rather
		/// than true.
		/// </summary>
		public bool iceDisconnected()
        {
            if (peerConnection == null) { return false; }
			PeerConnection.IceConnectionState state = peerConnection.InvokeIceConnectionState();
			if (state== PeerConnection.IceConnectionState.Disconnected || state == PeerConnection.IceConnectionState.Failed)
            {
                return true;
            }
            return false;
		}

        /// <summary>
        /// Reports Closed when there is no connection object.
        /// </summary>
        public PeerConnection.IceConnectionState iceConnectionState()
        {
			if (peerConnection != null)
			{
				return peerConnection.InvokeIceConnectionState();			
            }
			return PeerConnection.IceConnectionState.Closed;
		}

		/// <summary>
		/// Returns false when there is no connection or no local description, so an answering entry
		/// is never treated as an offer.
		/// </summary>
		public bool isOffer()
        {
			var desc = peerConnection?.LocalDescription;
			if (desc != null && desc.SdpType == SessionDescription.SessionDescriptionType.Offer) { return true; }
            return false;
        }

        /// <summary>
        /// Null until assigned; every observer task checks it before use.
        /// </summary>
        public PeerConnection peerConnection = null;
		public bool disposed = false;
		public bool reconnect = false;

		public RtpSender localVideoSender = null;
		public SDPObserver sdpObserver = null;
		public PCObserver pcObserver = null;

		public VideoTrack remoteVideoTrack = null;
		public AudioTrack remoteAudioTrack = null;

		/// <summary>
		/// Read and cleared in OnSetSuccess to send the local offer again after the remote answer
		/// is set.
		/// </summary>
		public bool forceOffer;
		public bool forceAnswer;
		public long lastIceRestoreOfferTime;
		public long lastIceDisconnectTime;

		public IceRestoreState iceRestoreState = IceRestoreState.Unknown;

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }
}
