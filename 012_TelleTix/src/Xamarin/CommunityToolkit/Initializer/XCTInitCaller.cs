/*
 * Invokes the community toolkit's XCT.Init through a plain instance method.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    sealed class XCTInitCaller
    {
        public void CallInit() => XCT.Init();
    }
}
