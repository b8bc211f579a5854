/*
 * Once at Start, fits the attached camera's viewport to the largest centred 16:9 area of the
 * screen, with bars on the other axis. It also sets the fit flags on the UIRoot component of the
 * object named UrlHelp.uiRoot. If that object is missing, nothing changes.
 */
using UnityEngine;
using LuaInterface;

public class CameraAdaptation : MonoBehaviour {
    private float screenHeight = 0f;
    private float screenWidth = 0f;

	// Use this for initialization
	void Start () {
        UpdateCamera();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void UpdateCamera()
    {
        GameObject uiRoot = GameObject.Find(UrlHelp.uiRoot);
        if (uiRoot == null)
        {
            return;
        }

        // No null check follows, so the found object must carry a UIRoot component.
        UIRoot script = uiRoot.GetComponent<UIRoot>();

        screenHeight = Screen.height;
        screenWidth = Screen.width;

        Rect tmpRect = new Rect();

        // 0.5625 is 9/16, and a larger ratio means the screen is taller than 16:9; for example,
        // 1024x768 gives height (1024*9/16)/768 = 0.75 and y 0.125, which puts bars above and
        // below.
        if (screenHeight / screenWidth > 0.5625f)
        {
            tmpRect.width = 1.0f;
            tmpRect.height = ((screenWidth * 9f / 16f) / screenHeight);
            tmpRect.x = 0.0f;
            tmpRect.y = (1.0f - tmpRect.height) / 2.0f;

            script.fitHeight = true;
            script.fitWidth = false;
        }
        else if (screenHeight / screenWidth < 0.5625f)
        {
            // For example, 2400x1080 gives width (1080*16/9)/2400 = 0.8 and x 0.1, which puts bars
            // left and right.
            tmpRect.width = ((screenHeight * 16f / 9f) / screenWidth);
            tmpRect.height = 1.0f;
            tmpRect.x = (1.0f - tmpRect.width) / 2.0f;
            tmpRect.y = 0.0f;

            script.fitHeight = true;
            script.fitWidth = false;
        }
        else
        {
            tmpRect.width = 1f;
            tmpRect.height = 1f;
            tmpRect.x = 0.0f;
            tmpRect.y = 0.0f;
            
            script.fitHeight = true;
            script.fitWidth = true;
        }

        GetComponent<Camera>().rect = tmpRect;
    }
}
