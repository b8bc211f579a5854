/*
 * Registers the component with a Lua module by calling that module's InitProperty once.
 */
using UnityEngine;
using LuaFramework;
using LuaInterface;
using Util = LuaFramework.Util;

public class NguiBaseBinding : MonoBehaviour
{
    public string ModuleName = string.Empty;
    public string PropName = string.Empty;
    const string InitMethodName = "InitProperty";
    private bool isBinded = false;
	private string _value = string.Empty;


    void Awake() {
        GameManager gameManager = AppFacade.Instance.GetManager<GameManager>("GameManager");

        // Without an initialized GameManager, Awake leaves the component unbound.
        if (gameManager && gameManager.initialize)
        {
            Bind();
        }
    }

    void OnDestroy() {
    }

    protected virtual void Bind() {
        // isBinded keeps InitProperty from running twice; UnBind only clears the flag, so a later
        // Bind calls it again.
        if (isBinded) {
            return;
        }
       
        isBinded = true;
        Util.CallMethod(ModuleName, InitMethodName, this);
    }

    protected virtual void UnBind() {
        if (!isBinded) {
            return;
        }
       
        isBinded = false;
    }

}
