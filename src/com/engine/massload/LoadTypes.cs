namespace com.engine.massload
{
	/// <summary>
	/// The kinds of load LoaderFactroy can make a loader for.
	/// </summary>
	public enum LoaderType
	{
		AssetBundle,
	}

	/// <summary>
	/// The states a LoaderItem passes through while its loader runs.
	/// </summary>
	public enum DownLoadState
	{
		Nothing,
		Init,
		Loading,
		Loaded,
		LoadFailure,
		Stored,
		StoreFailure,
	}

	public delegate void LoadCompleteDelegate(LoaderItem item);
	public delegate void LoadFailureDelegate(LoaderItem item);
	public delegate void LoadProcessDelegate(LoaderItem item);
}
