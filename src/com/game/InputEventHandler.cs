/*
 * Forwards input to Lua's InputEvent functions. Each frame, a left mouse press that is not over
 * NGUI UI is raycast from the main camera, and a hit goes to LeftMouseDownNotUI. Key presses seen
 * in OnGUI go to KeyboardDown along with their key code.
 */
using UnityEngine;
using LuaFramework;

namespace com.game
{
    public class InputEventHandler : MonoBehaviour {

        void Update()
        {
            MouseEvent();
        }

        private void MouseEvent()
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (UICamera.isOverUI)
                    return;

                // Camera.main returns null when no camera is tagged MainCamera, and the press is
                // then dropped.
                if (ReferenceEquals(Camera.main, null))
                {
                    return;
                }
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    // Presses that hit no collider send nothing.
                    Util.CallMethod("InputEvent", "LeftMouseDownNotUI", hit);
                }
            }
        }

        void OnGUI()
        {
            if (Input.anyKeyDown)
            {
                if (Event.current.isKey)
                {
                    // Key events that carry KeyCode.None are not forwarded.
                    if(Event.current.keyCode != KeyCode.None)
                    {
                        Util.CallMethod("InputEvent", "KeyboardDown", Event.current.keyCode);
                    }
                }
            }
        }
    }
}
