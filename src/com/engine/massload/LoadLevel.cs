/*
 * Named values for LoaderItem.level; build and LoaderHelp.LoadAB default to LEVEL_200.
 */
namespace com.engine.massload
{
	public class LoadLevel
	{
		public const int LEVEL_0 = 0;
		public const int LEVEL_100 = 100;
		public const int LEVEL_200 = 200;
		public const int LEVEL_300 = 300;
	}
}
