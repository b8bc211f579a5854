/*
 * Turns the object's local yaw and pitch with a one-finger drag, clamped to set limits, and
 * applies the rotation in physics steps.
 */
using UnityEngine;

public class ShootRotateControl : MonoBehaviour
{
    public float maxH = 30;
    public float minH = -30;
    public float maxV = 15;
    public float minV = -15;
    public float xSpeed = 25;
    public float ySpeed = 12f;
    private float h;
    private float v;

    private Quaternion targetRotate;


    void Start()
    {
        Vector3 angle = transform.localEulerAngles;
        h = angle.y;
        v = angle.x;
    }

    public void Update()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // An axis reading of 1 adds 0.5° of yaw at the default xSpeed of 25; pitch moves
                // opposite to the vertical drag.
                h += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
                v -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
            }
        }
    }

    public void FixedUpdate()
    {
        // While both angles are within 0.01 of zero, the rotation is left as it is.
        if (Mathf.Abs(h) < 0.01 && Mathf.Abs(v) < 0.01)
        {
            return;
        }
        h = ClampAngle(h, minH, maxH);
        v = ClampAngle(v, minV, maxV);

        targetRotate = Quaternion.Euler(v, h, 0);
        transform.localRotation = targetRotate;
    }

    private float ClampAngle(float angle, float min, float max)
    {
        // Wraps once by 360 before clamping: −370 becomes −10, which stays inside ±30.
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
