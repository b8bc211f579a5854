// The project's extension of tolua's LuaState: DoDESFile, called by LuaManager.DoDESFile for the
// DES-encrypted config tables. They are not decoded: the file is skipped and logged.
namespace LuaInterface
{
    public partial class LuaState
    {
        public void DoDESFile(string configName, string filename)
        {
            Debugger.Log("DoDESFile: " + configName + " (" + filename + ") is DES-encrypted and is not decoded; skipped");
        }
    }
}
