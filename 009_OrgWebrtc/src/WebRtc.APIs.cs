/*
 * Declares the managed side of a set of org.webrtc Java interfaces for Android, plus a family of
 * delegate types that describe native JNI callback signatures. Each interface extends IJavaObject,
 * IDisposable and IJavaPeerable, so any implementation is a managed peer of a Java object. Every
 * member carries a Register attribute that pairs the Java member name with its JNI type descriptor
 * and a connector string. The connector names a handler getter on a companion invoker type in the
 * WebRtc assembly, and these delegates give typed shapes to raw JNI arguments.
 */
using Android.Runtime;

internal delegate void _JniMarshal_PPD_V (nint jnienv, nint klass, double p0);
internal delegate void _JniMarshal_PPFFFF_V (nint jnienv, nint klass, float p0, float p1, float p2, float p3);
internal delegate void _JniMarshal_PPF_V (nint jnienv, nint klass, float p0);
internal delegate nint _JniMarshal_PPIIIIII_L (nint jnienv, nint klass, int p0, int p1, int p2, int p3, int p4, int p5);
internal delegate void _JniMarshal_PPIIIII_V (nint jnienv, nint klass, int p0, int p1, int p2, int p3, int p4);
internal delegate void _JniMarshal_PPIII_V (nint jnienv, nint klass, int p0, int p1, int p2);
internal delegate void _JniMarshal_PPII_V (nint jnienv, nint klass, int p0, int p1);
internal delegate bool _JniMarshal_PPII_Z (nint jnienv, nint klass, int p0, int p1);
/// <summary>
/// Argument order is part of the shape. Here the reference sits second, between the first int and
/// six more ints, so this differs from the PPLLIIIIII delegate despite the similar length.
/// </summary>
internal delegate void _JniMarshal_PPILIIIIII_V (nint jnienv, nint klass, int p0, nint p1, int p2, int p3, int p4, int p5, int p6, int p7);
internal delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
internal delegate nint _JniMarshal_PPJ_L (nint jnienv, nint klass, long p0);
internal delegate void _JniMarshal_PPJ_V (nint jnienv, nint klass, long p0);
internal delegate void _JniMarshal_PPLFLZ_V (nint jnienv, nint klass, nint p0, float p1, nint p2, bool p3);
internal delegate void _JniMarshal_PPLFL_V (nint jnienv, nint klass, nint p0, float p1, nint p2);
internal delegate void _JniMarshal_PPLF_V (nint jnienv, nint klass, nint p0, float p1);
internal delegate void _JniMarshal_PPLIII_V (nint jnienv, nint klass, nint p0, int p1, int p2, int p3);
internal delegate nint _JniMarshal_PPLII_L (nint jnienv, nint klass, nint p0, int p1, int p2);
internal delegate bool _JniMarshal_PPLII_Z (nint jnienv, nint klass, nint p0, int p1, int p2);
internal delegate nint _JniMarshal_PPLI_L (nint jnienv, nint klass, nint p0, int p1);
internal delegate void _JniMarshal_PPLLIIIIII_V (nint jnienv, nint klass, nint p0, nint p1, int p2, int p3, int p4, int p5, int p6, int p7);
internal delegate void _JniMarshal_PPLLLIIII_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, int p3, int p4, int p5, int p6);
internal delegate void _JniMarshal_PPLLLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3, nint p4);
internal delegate void _JniMarshal_PPLLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLLLZ_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, bool p3);
internal delegate nint _JniMarshal_PPLLL_L (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate bool _JniMarshal_PPLLL_Z (nint jnienv, nint klass, nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
internal delegate bool _JniMarshal_PPLL_Z (nint jnienv, nint klass, nint p0, nint p1);
internal delegate bool _JniMarshal_PPLZ_Z (nint jnienv, nint klass, nint p0, bool p1);
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
internal delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
internal delegate nint _JniMarshal_PPZZ_L (nint jnienv, nint klass, bool p0, bool p1);
internal delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (nint jnienv, nint klass, bool p0);
/// <summary>
/// The no-argument forms differ only by return type. PP_L hands back an object reference as a raw
/// nint handle rather than as a managed object.
/// </summary>
internal delegate double _JniMarshal_PP_D (nint jnienv, nint klass);
internal delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
internal delegate long _JniMarshal_PP_J (nint jnienv, nint klass);
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);

namespace Org.Webrtc
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='NetworkControllerFactoryFactory']"
    [Register ("org/webrtc/NetworkControllerFactoryFactory", "", "Org.Webrtc.INetworkControllerFactoryFactoryInvoker")]
    public interface INetworkControllerFactoryFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The descriptor ()J means no arguments and a Java long return, surfaced as a C# long. The
        /// result is a plain 64-bit number rather than an object reference.
        /// </summary>
        [Register ("createNativeNetworkControllerFactory", "()J", "GetCreateNativeNetworkControllerFactoryHandler:Org.Webrtc.INetworkControllerFactoryFactoryInvoker, WebRtc")]
        long CreateNativeNetworkControllerFactory ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='NetworkStatePredictorFactoryFactory']"
    [Register ("org/webrtc/NetworkStatePredictorFactoryFactory", "", "Org.Webrtc.INetworkStatePredictorFactoryFactoryInvoker")]
    public interface INetworkStatePredictorFactoryFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Same shape as the network controller factory member: a parameterless call returning a
        /// long.
        /// </summary>
        [Register ("createNativeNetworkStatePredictorFactory", "()J", "GetCreateNativeNetworkStatePredictorFactoryHandler:Org.Webrtc.INetworkStatePredictorFactoryFactoryInvoker, WebRtc")]
        long CreateNativeNetworkStatePredictorFactory ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='RTCStatsCollectorCallback']"
    [Register ("org/webrtc/RTCStatsCollectorCallback", "", "Org.Webrtc.IRTCStatsCollectorCallbackInvoker")]
    public interface IRTCStatsCollectorCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The L...; form in the descriptor marks an object parameter, so the Java report arrives
        /// as a reference presented to implementers as an RTCStatsReport peer.
        /// </summary>
        [Register ("onStatsDelivered", "(Lorg/webrtc/RTCStatsReport;)V", "GetOnStatsDelivered_Lorg_webrtc_RTCStatsReport_Handler:Org.Webrtc.IRTCStatsCollectorCallbackInvoker, WebRtc")]
        void OnStatsDelivered (RTCStatsReport report);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='RefCounted']"
    [Register ("org/webrtc/RefCounted", "", "Org.Webrtc.IRefCountedInvoker")]
    public interface IRefCounted : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Both members use ()V, taking and returning nothing, so any count an implementer keeps
        /// lives in its own state. The interface itself fixes no order between the two calls.
        /// </summary>
        [Register ("release", "()V", "GetReleaseHandler:Org.Webrtc.IRefCountedInvoker, WebRtc")]
        void Release ();

        [Register ("retain", "()V", "GetRetainHandler:Org.Webrtc.IRefCountedInvoker, WebRtc")]
        void Retain ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='SSLCertificateVerifier']"
    [Register ("org/webrtc/SSLCertificateVerifier", "", "Org.Webrtc.ISSLCertificateVerifierInvoker")]
    public interface ISSLCertificateVerifier : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// [B in the descriptor is a Java byte array, mapped to byte[]. Z maps the Java boolean
        /// result to bool, which goes back to the Java caller.
        /// </summary>
        [Register ("verify", "([B)Z", "GetVerify_arrayBHandler:Org.Webrtc.ISSLCertificateVerifierInvoker, WebRtc")]
        bool Verify (byte[] certificate);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='SdpObserver']"
    [Register ("org/webrtc/SdpObserver", "", "Org.Webrtc.ISdpObserverInvoker")]
    public interface ISdpObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The four callbacks split into create outcomes and set outcomes. Both failure members
        /// take a Java String mapped to a C# string, while OnSetSuccess carries no data because its
        /// descriptor is ()V.
        /// </summary>
        [Register ("onCreateFailure", "(Ljava/lang/String;)V", "GetOnCreateFailure_Ljava_lang_String_Handler:Org.Webrtc.ISdpObserverInvoker, WebRtc")]
        void OnCreateFailure (string error);

        [Register ("onCreateSuccess", "(Lorg/webrtc/SessionDescription;)V", "GetOnCreateSuccess_Lorg_webrtc_SessionDescription_Handler:Org.Webrtc.ISdpObserverInvoker, WebRtc")]
        void OnCreateSuccess (SessionDescription sessionDescription);

        [Register ("onSetFailure", "(Ljava/lang/String;)V", "GetOnSetFailure_Ljava_lang_String_Handler:Org.Webrtc.ISdpObserverInvoker, WebRtc")]
        void OnSetFailure (string error);

        [Register ("onSetSuccess", "()V", "GetOnSetSuccessHandler:Org.Webrtc.ISdpObserverInvoker, WebRtc")]
        void OnSetSuccess ();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='StatsObserver']"
    [Register ("org/webrtc/StatsObserver", "", "Org.Webrtc.IStatsObserverInvoker")]
    public interface IStatsObserver : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// [Lorg/webrtc/StatsReport; is an array of objects, so the whole Java array is delivered
        /// in one call as StatsReport[] rather than one call per report.
        /// </summary>
        [Register ("onComplete", "([Lorg/webrtc/StatsReport;)V", "GetOnComplete_arrayLorg_webrtc_StatsReport_Handler:Org.Webrtc.IStatsObserverInvoker, WebRtc")]
        void OnComplete (StatsReport[] reports);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='org.webrtc']/interface[@name='VideoCapturer']"
    [Register ("org/webrtc/VideoCapturer", "", "Org.Webrtc.IVideoCapturerInvoker")]
    public interface IVideoCapturer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The getter, not the property, carries the Register attribute, binding the Java method
        /// isScreencast with descriptor ()Z to a read-only C# property.
        /// </summary>
        bool IsScreencast {
            [Register ("isScreencast", "()Z", "GetIsScreencastHandler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
            get;
        }

        /// <summary>
        /// (III)V takes three Java ints in the order width, height, framerate. Because all three
        /// share one type, swapped arguments still compile but change meaning.
        /// </summary>
        [Register ("changeCaptureFormat", "(III)V", "GetChangeCaptureFormat_IIIHandler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
        void ChangeCaptureFormat (int width, int height, int framerate);

        /// <summary>
        /// This Dispose has the same signature as IDisposable.Dispose from the base interface. One
        /// public Dispose method in an implementing class therefore satisfies both, so the Java
        /// dispose call and managed disposal run the same code.
        /// </summary>
        [Register ("dispose", "()V", "GetDisposeHandler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
        void Dispose ();

        /// <summary>
        /// The descriptor lists three object parameters in a fixed order: a SurfaceTextureHelper,
        /// an android.content.Context and a CapturerObserver. The observer is typed as the
        /// ICapturerObserver interface rather than a class.
        /// </summary>
        [Register ("initialize", "(Lorg/webrtc/SurfaceTextureHelper;Landroid/content/Context;Lorg/webrtc/CapturerObserver;)V", "GetInitialize_Lorg_webrtc_SurfaceTextureHelper_Landroid_content_Context_Lorg_webrtc_CapturerObserver_Handler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
        void Initialize (SurfaceTextureHelper surfaceTextureHelper, global::Android.Content.Context context, ICapturerObserver capturerObserver);

        /// <summary>
        /// Uses the same three-int (III)V shape and argument order as ChangeCaptureFormat.
        /// </summary>
        [Register ("startCapture", "(III)V", "GetStartCapture_IIIHandler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
        void StartCapture (int width, int height, int framerate);

        [Register ("stopCapture", "()V", "GetStopCaptureHandler:Org.Webrtc.IVideoCapturerInvoker, WebRtc")]
        void StopCapture ();
    }
}
