/*
 A single view container with a remote render.
 */

using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Org.Webrtc;
using static Org.Webrtc.PeerConnection;

namespace WebRtcUtils
{
    /// <summary>
    /// Variant with a single remote view. All peers share one remote render, so the per-peer hooks
    /// further down do nothing.
    /// </summary>
    public class SurfaceRenderer : BaseSurfaceRenderer {

		private List<IVideoSink> remoteRenderers = new List<IVideoSink>();
        private static int LOCAL_X_CONNECTING = 0;

        //========================================
        // Position percents
        private static int LOCAL_Y_CONNECTING = 0;
        /// <summary>
        /// While connecting, the local preview fills the whole layout.
        /// </summary>
        private static int LOCAL_WIDTH_CONNECTING = 100;
        private static int LOCAL_HEIGHT_CONNECTING = 100;
        /// <summary>
        /// Connected local preview: a box at 72% x and 0% y, 27% wide and 27% tall. It ends at 99%,
        /// so it sits in the top-right corner over the remote video.
        /// </summary>
        private static int LOCAL_X_CONNECTED = 72;
        private static int LOCAL_Y_CONNECTED = 0;
        private static int LOCAL_WIDTH_CONNECTED = 27;
        private static int LOCAL_HEIGHT_CONNECTED = 27;
        //========================================
        private static int REMOTE_X = 0;
        
        //========================================
        // Remote video screen position
        private static int REMOTE_Y = 0;
        private static int REMOTE_WIDTH = 100;
		private static int REMOTE_HEIGHT = 100;
		
		private PercentFrameLayout localRenderLayout;
		private SurfaceViewRenderer remoteRender;

		private PercentFrameLayout remoteRenderLayout;

		
		// Key is a user easyrtc_id
		
		private Dictionary<string, List<IVideoSink>> videoRenderersMap = new Dictionary<string, List<IVideoSink>>();

		public override void init(PercentFrameLayout localPfl, PercentFrameLayout remotePfl, SurfaceViewRenderer local, SurfaceViewRenderer remote, RendererCommon.ScalingType scalingType)
        {
            localRenderLayout = localPfl;
            remoteRenderLayout = remotePfl;
            localRender = local;
			remoteRender = remote;

			initRemoteRender(remoteRender);

			remoteRender.SetScalingType(scalingType);
			// The scaling type is stored so that later initRemoteRender and showLocalRender calls
			// reapply it.
			this.scalingType = scalingType;			
        }
		
		 public override void hideLocalRenderLayout()
        {
            if (localRenderLayout != null)
            {
                localRenderLayout.Visibility=(ViewStates.Gone);
            }
        }



		protected override void closeRemoteRenders()
        {
            // remove all peer renders
            if (remoteRender != null)
            {
                closeRenderer(remoteRender);                
				remoteRender = null;
            }
        }



		public override void onSelfConnected()
        {
            if (remoteRenderLayout != null)
            {
                // Until a peer streams, only the full-screen local preview is shown.
                remoteRenderLayout.Visibility=(ViewStates.Gone);
            }
            showLocalRender(false, true);
        }

		public override void remoteRendersSetMirror(bool mirror)
        {
			remoteRender?.SetMirror(mirror);            			
        }

		public override void remoteRendersSetScalingType(RendererCommon.ScalingType scalingType)
        {
            // The value is stored even when there is no remote render yet, so a later renderer
            // picks it up.
            this.scalingType = scalingType;
            if (remoteRender != null)
            {
                remoteRender.SetScalingType(scalingType);
                remoteRender.RequestLayout();
            }
        }

		//string otherRtcId may be null
		public override bool initRemoteRender(string otherRtcId, bool requestLayout)
		{
			var newRemote = otherRtcId != null;

            // Add the render only once, because getVideoRenderers copies this list for every peer
            // id.
            if (remoteRender != null && !remoteRenderers.Contains(remoteRender))
            {
                remoteRenderers.Add(remoteRender);
            }


            remoteRenderLayout?.setPosition(REMOTE_X, REMOTE_Y, REMOTE_WIDTH, REMOTE_HEIGHT);
			
			if (remoteRenderLayout != null && remoteRenderLayout.Visibility != ViewStates.Visible)
			{
				remoteRenderLayout.Visibility=(ViewStates.Visible);
			}
			// Mirroring and scaling are reset only for a real peer, not when otherRtcId is null.
			if (remoteRender != null && newRemote)
			{
				remoteRender.SetMirror(false);
                remoteRender.SetScalingType(scalingType);
			}

			if (requestLayout)
			{
				remoteRender?.RequestLayout();
			}
			
			// This always returns true.
			return true;
		}

		public override void removeRemoteRender(string otherRtcId)
		{
		}

		public override void showLocalRender(bool connected, bool requestLayout)
		{
            if (connected)
            {
                localRenderLayout?.setPosition(LOCAL_X_CONNECTED, LOCAL_Y_CONNECTED, LOCAL_WIDTH_CONNECTED, LOCAL_HEIGHT_CONNECTED);
                // The small corner preview uses aspect-fit, so the whole camera frame stays
                // visible.
                localRender?.SetScalingType(RendererCommon.ScalingType.ScaleAspectFit);
            }
			else
            {
                localRenderLayout?.setPosition(LOCAL_X_CONNECTING, LOCAL_Y_CONNECTING, LOCAL_WIDTH_CONNECTING, LOCAL_HEIGHT_CONNECTING);
                localRender?.SetScalingType(scalingType);
            }
            if (requestLayout)
            {
                localRender?.RequestLayout();
            }
        }

        public override void onStreamsConnect(string easyRtcId, bool videoOn) {
            // The remote layout is hidden here. initRemoteRender makes it visible again.
            if (remoteRenderLayout != null)
            {
                remoteRenderLayout.Visibility=(ViewStates.Gone);
            }
        }

        public override void onSwitchVideo(string otherEasyRtcId, bool videoOn) {
            getLocalRenderer()?.RequestLayout();
        }

        // webrtc video renderers
        //this list will contain latest local or remote SurfaceViewRenderer
        public override List<IVideoSink> getVideoRenderers(string easyRtcId)
        {
            // Dictionary lookups throw on a null key, so easyRtcId must not be null.
            var renderers = videoRenderersMap.GetValueOrDefault(easyRtcId);
            if (renderers == null)
            {
				renderers = new List<IVideoSink>();
				
				// This is a snapshot of remoteRenderers taken on the first request for an id.
				// Renderers added later are not reflected in lists that already exist.
				foreach(IVideoSink roV in remoteRenderers){
					renderers.Add(roV);
				}

                videoRenderersMap[easyRtcId]=(renderers);
            }
            return renderers;
        }

        public override List<IVideoSink> removeVideoRenderers(string easyRtcId) {
            // Returns null when the id was never requested.
            var lst = videoRenderersMap.GetValueOrDefault(easyRtcId);
            videoRenderersMap.Remove(easyRtcId);
            return lst;
        }

		public override bool multiWindowSupported()
		{
			return false;
		}
		

		public override void setContactData(string otherRtcId, Java.Lang.Object contactData)
		{
		}

		//used to add contact data to a renderer (for multiwindow support)
		public override void setOwnContactData(Java.Lang.Object contactData)
		{
		}

		public override void onRenameUser(string oldEasyRtcId, string newEasyRtcId)
		{
		}

        // Proxy sink implementation
		//can change its target on the fly.
        private class ProxyVideoSink : Java.Lang.Object, IVideoSink {
            private IVideoSink target;
            
            public void SetTarget(IVideoSink target)
            {
				this.target = target;
            }
            
            public void OnFrame(VideoFrame frame)
            {
                if (target == null)
                {
                    return;
                }

                target.OnFrame(frame);
            }

        }
        
    }
}
