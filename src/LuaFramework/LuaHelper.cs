namespace LuaFramework
{
    /// <summary>
    /// Lookups of the managers AppFacade registered, for the code that needs them.
    /// </summary>
    public static class LuaHelper
    {
        /// <summary>
        /// The network manager; null before AppFacade.StartUp.
        /// </summary>
        public static NetworkManager GetNetManager()
        {
            return AppFacade.Instance.GetManager<NetworkManager>("NetworkManager");
        }
    }
}
