using System.Collections.Generic;
using Org.Webrtc;
using TelleTix.WebRtc;

namespace WebRtcUtils
{
    /// <summary>
    /// What every layout of the call's video views shares: the local preview, the EGL context the
    /// renders are set up with, the scaling they use, and closing them. Where the remote renders
    /// go is the subclass's.
    /// </summary>
    public abstract class BaseSurfaceRenderer : ISurfaceRenderer
    {
        protected SurfaceViewRenderer localRender;
        protected RendererCommon.ScalingType scalingType;
        protected IEglBase eglBase;

        public abstract void init(PercentFrameLayout localPfl, PercentFrameLayout remotePfl, SurfaceViewRenderer local, SurfaceViewRenderer remote, RendererCommon.ScalingType scalingType);
        public abstract void showLocalRender(bool connected, bool requestLayout);
        public abstract bool initRemoteRender(string otherRtcId, bool requestLayout);
        public abstract void removeRemoteRender(string otherRtcId);
        public abstract void hideLocalRenderLayout();
        public abstract void onSelfConnected();
        public abstract void remoteRendersSetMirror(bool mirror);
        public abstract void remoteRendersSetScalingType(RendererCommon.ScalingType scalingType);
        public abstract void onStreamsConnect(string otherRtcId, bool videoOn);
        public abstract void onSwitchVideo(string otherRtcId, bool videoOn);
        public abstract bool multiWindowSupported();
        public abstract void setContactData(string otherRtcId, Java.Lang.Object contactData);
        public abstract void setOwnContactData(Java.Lang.Object contactData);
        public abstract void onRenameUser(string oldEasyRtcId, string newEasyRtcId);
        public abstract List<IVideoSink> getVideoRenderers(string easyRtcId);
        public abstract List<IVideoSink> removeVideoRenderers(string easyRtcId);
        protected abstract void closeRemoteRenders();

        public void setEglBase(IEglBase eglBase)
        {
            this.eglBase = eglBase;
        }

        public void initLocalRender(SurfaceViewRenderer localRender)
        {
            this.localRender = localRender;
            localRender.Init(eglBase);
            // The front camera's preview is shown as in a mirror.
            localRender.SetMirror(true);
            localRender.SetScalingType(scalingType);
        }

        protected void initRemoteRender(SurfaceViewRenderer remoteRender)
        {
            remoteRender.Init(eglBase);
        }

        public SurfaceViewRenderer getLocalRenderer()
        {
            return localRender;
        }

        public void closeRenderer(SurfaceViewRenderer renderer)
        {
            renderer?.Release();
        }

        public void closeRenders()
        {
            closeRenderer(localRender);
            localRender = null;
            closeRemoteRenders();
        }
    }
}
