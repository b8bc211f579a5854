/*
 * Captures the screen or a camera's view into a Texture2D, or writes a screenshot file, and then
 * retires itself. Each rect or camera capture starts a coroutine. The coroutine waits for the end
 * of the frame, reads pixels into a new texture, hands it to the caller's delegate and calls
 * DealEnd. DealEnd destroys the component or only disables it, depending on isAutoDestroy. A null
 * delegate skips the capture and retires the component at once.
 */
using System.Collections;
using UnityEngine;

public class CatchScreenTexture : MonoBehaviour
{
    public delegate void DelegateCaptureTexture(Texture2D texture);
    public bool isAutoDestroy = true;
    public void CaptureByUnity(string fileName)
    {
        // The engine writes the file after rendering, so the component retires without waiting for
        // the file.
        Application.CaptureScreenshot(fileName);
        DealEnd();
        return;
    }
    void DealEnd()
    {
        if (isAutoDestroy)
        {
            Destroy(this);
        }
        else
        {
            enabled = false;
        }
    }

    /// <summary>
    /// 截图 ,截取指定区域
    /// </summary>
    /// <param name="rect">矩形区域</param>
    /// <param name="onCaptureTexture">回调委托</param>
    public void CaptureByRect(Rect rect, DelegateCaptureTexture onCaptureTexture)
    {
        if (onCaptureTexture == null)
        {
            DealEnd();
        }
        else
        {
            StartCoroutine(IE_CaptureByRect(rect, onCaptureTexture));
        }
    }

    IEnumerator IE_CaptureByRect(Rect rect, DelegateCaptureTexture onCaptureTexture)
    {
        // Waiting until rendering has finished keeps ReadPixels from reading a half-drawn frame;
        // the rect size is truncated to whole pixels, so a rect 100.7 wide gives a texture 100
        // wide.
        yield return new WaitForEndOfFrame();

        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();

        if (onCaptureTexture!=null)
        {
            // The new texture is handed over and not destroyed here, so the callback owns it.
            onCaptureTexture.Invoke(texture);
        }

        DealEnd();
    }
    /// <summary>
    /// 根据摄像机截图,备注:某些渲染情况下是黑图
    /// </summary>
    /// <param name="onCaptureTexture">回调委托</param>
    public void CaptureByCamera(Camera camera, Rect rect, DelegateCaptureTexture onCaptureTexture)
    {
        if (onCaptureTexture == null)
        {
            DealEnd();
        }
        else
        {
            StartCoroutine(IE_CaptureByCamera(camera, rect, onCaptureTexture));
        }
    }

    IEnumerator IE_CaptureByCamera(Camera camera, Rect rect, DelegateCaptureTexture onCaptureTexture)
    {
        yield return new WaitForEndOfFrame();

        RenderTexture readTexture = new RenderTexture((int)rect.width, (int)rect.height, 0);
        // The camera draws into the temporary target, and making it active lets ReadPixels read
        // from it rather than from the screen.
        camera.targetTexture = readTexture;
        camera.Render();
        RenderTexture.active = readTexture;

        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();
        // Both are reset to null so the camera draws to the screen again before the temporary
        // target is destroyed.
        camera.targetTexture = null;
        RenderTexture.active = null;
        Destroy(readTexture);

        if (onCaptureTexture != null)
        {
            onCaptureTexture.Invoke(texture);
        }
        DealEnd();
    }
}
