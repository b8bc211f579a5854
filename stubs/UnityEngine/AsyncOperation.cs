// Engine stand-in (plain stand-in for Unity): AsyncOperation and the bundle requests; a coroutine yielding one waits until isDone.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float progressValue;

        internal AsyncOperation(bool done)
        {
            this.done = done;
            progressValue = done ? 1f : 0f;
        }

        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : progressValue; } }
        public bool allowSceneActivation { get; set; } = true;
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        /// <summary>
        /// Created already done, so a coroutine yielding it resumes on the next frame; Unity's load
        /// finishes later.
        /// </summary>
        internal AssetBundleCreateRequest(AssetBundle bundle) : base(true) { assetBundle = bundle; }

        public AssetBundle assetBundle { get; private set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset) : base(true) { this.asset = asset; }

        public Object asset { get; private set; }
    }
}
