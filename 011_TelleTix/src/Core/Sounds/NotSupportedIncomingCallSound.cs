/*
 * An IIncomingCallSound whose Start and Stop return without doing anything, whatever sound type is
 * passed.
 */
using System.Diagnostics.CodeAnalysis;

namespace TelleTix.Core.Sounds
{
    [SuppressMessage("ReSharper", "UnusedParameter.Global")]
    public class NotSupportedIncomingCallSound : IIncomingCallSound
    {
        public void Start(SoundTypes type)
        {
            
        }

        public void Stop()
        {
        }
    }
}
