// Engine stand-in (plain stand-in for Unity): audio is not played: AudioClip (with its PCM callback types) and AudioSource
// only exist for the scripts and bindings that name them.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);
    }

    public sealed class AudioSource : Behaviour
    {
    }
}
