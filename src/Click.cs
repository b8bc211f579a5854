/*
 * Relays a button click to the Lua EventHandle and toggles the configured objects.
 */
using LuaFramework;
using System.Collections.Generic;
using UnityEngine;
using Util = LuaFramework.Util;


public class Click : MonoBehaviour
{
	public string arg;
    public string evtKey;
    public List<GameObject> activate;
    public List<GameObject> deactivate;
    public void OnClick()
    {
        // A click-sound event goes out first, then evtKey with arg and this object.
        Util.CallMethod("EventHandle", "Call", new EventArgs("ON_BUTTON_CLICK_AUDIO", arg, gameObject));
        Util.CallMethod("EventHandle", "Call", new EventArgs(evtKey, arg, gameObject));
        if (activate != null)
        {
            foreach (GameObject obj in activate)
            {
                obj.SetActive(true);
            }
        }
        if (deactivate != null)
        {
            // Deactivation runs after activation, so an object in both lists ends inactive.
            foreach (GameObject obj in deactivate)
            {
                obj.SetActive(false);
            }
        }
       
    }



    
}
