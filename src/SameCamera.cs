/*
 * Copies the main camera's position, rotation, projection and clip settings onto this object's
 * camera at the end of every frame. Nothing runs if either camera is missing when the object is
 * enabled, and Camera.main is read only once per enable.
 */
using UnityEngine;
using System.Collections;

public class SameCamera : MonoBehaviour {

    void OnEnable()
    {
        StartCoroutine(Do());
    }

    IEnumerator Do()
    {
        Camera camera = transform.GetComponent<Camera>();
        if (camera == null) yield break;
        Camera camera_main = Camera.main;
        if (camera_main == null) yield break;
        Transform tr_camera = camera.transform;
        tr_camera.localScale = Vector3.one;
        Transform tr_camera_main = camera_main.transform;
        while (true)
        {
            tr_camera.position = tr_camera_main.position;
            tr_camera.rotation = tr_camera_main.rotation;
            camera.orthographic = camera_main.orthographic;
            camera.fieldOfView = camera_main.fieldOfView;
            camera.orthographicSize = camera_main.orthographicSize;
            camera.nearClipPlane = camera_main.nearClipPlane;
            camera.farClipPlane = camera_main.farClipPlane;
            yield return new WaitForEndOfFrame();
        }
    }
}
