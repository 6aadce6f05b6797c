#pragma warning disable 1591

namespace TelleTix
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
    public partial class Resource
    {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public partial class Raw
        {
            public const int IdenTrustDSTX3 = 2131820544;

            private Raw()
            {
            }
        }
    }
}
