/*
 * Turns the first touch into a virtual joystick. A touch that begins in touchArea, or slides into
 * it, claims the stick unless the ray under it meets another collider. The base (rockerTr) then
 * jumps toward the finger, clamped to anchorArea. This object follows the finger's offset within a
 * limited distance, and its direction goes to the static dir and to MeMoveControl. Lifting the
 * tracked finger, or having no touches at all, resets the positions and clears the movement
 * direction.
 */
using UnityEngine;

public class NGUIJoystick : MonoBehaviour
{


    //UI设计分辨率
    private Vector2 Size_UI = new Vector2(1136, 640);
    /// <summary>
    /// Given in design-resolution units (1136x640), and cut from the right edge of the touch area.
    /// </summary>
    const float Space_Right = 300;
    /// <summary>
    /// Given in design-resolution units, and cut from the top edge of the touch area.
    /// </summary>
    const float Space_Top = 110;

    // 　位置
    public Transform rockerTr;

    //杆是否被按住
    public static bool IsPressed;

    //单位化后的向量
    public static Vector3 dir;

    //有效半径
    public float radius = 2;

    //手指触摸位置
    private Vector3 cur_press_pos;

    //摇杆复位坐标
    private Vector3 rockerStartPos;

    //被拖动时的固定点坐标（底部杆的坐标）
    private Vector3 center;

    //摇杆图片宽度
    private float spriteWidth;

    //摇杆锚点区域
    private Rect anchorArea;

    //摇杆触摸区域
    private Rect touchArea;

    //是否已经开始操作
    private bool isStarted;

    //摇杆是否已经固定
    private bool isAnchor;

    //滑块宽度
    private float thumbW;

    /// <summary>
    /// This camera is used for every conversion between screen, world and UI-local coordinates.
    /// </summary>
    private Camera uiCamera;

    //手指ID
    private int finger_id = -1;

    void Start()
    {
        uiCamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
        // The thumb width is this sprite's width minus 24, and SetPosition uses it to limit
        // travel.
        thumbW = transform.GetComponent<UISprite>().width - 24;
        center = transform.localPosition;

        //摇杆图片宽度
        spriteWidth = rockerTr.GetComponent<UISprite>().width;
        // Half the base width, scaled from design width to screen pixels; for example, width 200
        // on a 2272-pixel-wide screen gives 2272/1136*200/2 = 200 pixels.
        radius = (float)Screen.width / Size_UI.x * spriteWidth / 2f;

        rockerStartPos = rockerTr.localPosition;

        SetTouchArea();

        isStarted = true;
    }


    void Update()
    {
        // Only touch index 0 is read, so another finger is tracked only while it is at index 0.
        if (Input.touchCount >= 1)
        {
            Touch touch = Input.GetTouch(0);
            Vector3 cur_pos = new Vector3(touch.position.x, touch.position.y, 0);

            if (touch.phase == TouchPhase.Began)
            {
                //============ 手指按下逻辑
                if (!isAnchor)
                {
                    if (IsPress(cur_pos))
                    {
                        IsPressed = true;
                        cur_press_pos = cur_pos;

                        finger_id = touch.fingerId;
                    }
                }
                //============
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                //============ 手指结束触摸逻辑
                if (touch.fingerId == finger_id)
                {
                    Reset();
                }
                //============
            }

            // A claim from Began records the current position, so the drag starts only once the
            // finger moves.
            if (IsPressed)
            {
                if (touch.fingerId == finger_id)
                {
                    if (cur_pos != cur_press_pos)
                    {
                        cur_press_pos = cur_pos;

                        if (!isAnchor)
                        {
                            AnchorRocker();
                        }

                        Drag(cur_press_pos - uiCamera.WorldToScreenPoint(rockerTr.position));
                    }
                }
            }
            else
            {
                // A finger that began outside the area and slides into it claims, anchors and
                // drags in the same frame.
                if (touch.phase == TouchPhase.Moved)
                {
                    if (!isAnchor)
                    {
                        if (IsPress(cur_pos))
                        {
                            IsPressed = true;
                            cur_press_pos = cur_pos;

                            finger_id = touch.fingerId;

                            AnchorRocker();

                            Drag(cur_press_pos - uiCamera.WorldToScreenPoint(rockerTr.position));
                        }
                    }
                }

            }
        }
        else
        {
            // Having no touches at all also resets the stick, so a missed Ended phase cannot leave
            // it held.
            if (IsPressed)
            {
                Reset();
            }
        }
    }

    public void Reset()
    {
        // Before Start has run, center and rockerStartPos are unset, so a reset would move the
        // objects to zero.
        if (!isStarted)
        {
            return;
        }

        IsPressed = false;
        isAnchor = false;
        finger_id = -1;

        transform.localPosition = center;
        rockerTr.localPosition = rockerStartPos;
        // Only the direction is cleared; MeMoveControl.isCanMove is left unchanged.
        MeMoveControl.direction = Vector3.zero;
    }

    //摇杆固定
    private void AnchorRocker()
    {
        isAnchor = true;

        // The touch goes from screen to world space and then into the UI camera's local space,
        // where the anchor area is defined.
        Vector3 touchInWorld = uiCamera.ScreenToWorldPoint(cur_press_pos);
        Vector2 touchInUI = uiCamera.transform.InverseTransformPoint(touchInWorld);

        Vector2 newPos = GetRealTouchPoint(touchInUI);

        // The base moves only when the finger is more than radius screen pixels from it; a press
        // close to the base leaves it in place.
        if ((cur_press_pos - uiCamera.WorldToScreenPoint(rockerTr.position)).magnitude > radius)
        {
            rockerTr.position = uiCamera.transform.TransformPoint(newPos);
        }
    }

    /// <summary>
    /// 拖动摇杆
    /// </summary>
    /// <param name="delta"></param>

    private void Drag(Vector2 delta)
    {
        if (IsPressed)
        {
            if (enabled && gameObject.activeInHierarchy)
            {
                // The offset is measured from the base in screen pixels and applied relative to
                // this object's resting local position.
                Vector3 pos = delta;
                pos = pos + center;

                pos.z = transform.localPosition.z;
                transform.localPosition = pos;

                SetPosition();
            }
        }
    }

    //设置滑块位置
    private void SetPosition()
    {
        // When the object sits exactly on center, dir becomes zero and the check below leaves
        // MeMoveControl untouched.
        dir = (transform.localPosition - center).normalized;

        if (dir.x != 0 || dir.y != 0)
        {
            // The stick's x and y map to movement on the ground's x and z.
            MeMoveControl.direction = new Vector3(dir.x, 0, dir.y);
            MeMoveControl.isCanMove = true;
        }

        float d = (transform.localPosition - center).magnitude;

        // Travel is limited to (spriteWidth - thumbW) / 2; for example, a 200-wide base and a
        // 100-wide thumb give (200 - 76) / 2 = 62.
        if (d > (spriteWidth - thumbW) / 2f)
        {
            transform.localPosition = center + dir * (spriteWidth - thumbW) / 2f;
        }
    }

    /// <summary>
    /// 设置触摸区域
    /// </summary>
    private void SetTouchArea()
    {
        float _uiWidth = Size_UI.x;
        float _uiHeight = Size_UI.y;

        float screenWidth = Screen.width;
        float screenHeight = Screen.height;

        // The axis with the smaller scale keeps its design size, and the other widens to fill the
        // screen.
        float bili_w = screenWidth / _uiWidth;
        float bili_h = screenHeight / _uiHeight;

        Rect inWorldBox = new Rect();
        // For example, 2400x1080 gives scales 2.113 and 1.6875, so the else branch keeps y at ±320
        // and widens x to about ±711.
        if (bili_w < bili_h)
        {
            inWorldBox.xMin = (_uiWidth / (-2));
            inWorldBox.xMax = (_uiWidth / (2));
            inWorldBox.yMin = (bili_h / bili_w) * _uiHeight / (-2);
            inWorldBox.yMax = (bili_h / bili_w) * _uiHeight / (2);
        }
        else
        {
            inWorldBox.xMin = (bili_w / bili_h) * _uiWidth / (-2);
            inWorldBox.xMax = (bili_w / bili_h) * _uiWidth / (2);
            inWorldBox.yMin = (_uiHeight / (-2));
            inWorldBox.yMax = (_uiHeight / (2));
        }

        //摇杆的最大移动范围
        touchArea = inWorldBox;
        // The left and bottom edges stay as they are, while the right and top edges shrink by the
        // fixed margins.
        touchArea.xMax -= Space_Right;
        touchArea.yMax -= Space_Top;

        anchorArea = touchArea;
        // Each edge shifts by rockerStartPos; for example, rockerStartPos.x 100 turns xMin -711
        // into -611 and xMax 411 into 311.
        anchorArea.xMin += rockerStartPos.x;
        anchorArea.yMin += rockerStartPos.y;
        anchorArea.xMax -= rockerStartPos.x;
        anchorArea.yMax -= rockerStartPos.y;
    }

    //点击坐标是否在摇杆点击范围内
    private bool IsPress(Vector2 pos)
    {
        Vector3 posWorldPoint = uiCamera.ScreenToWorldPoint(pos);//点击的屏幕坐标转换为NGUI 世界坐标
        Vector3 posUiPoint = uiCamera.transform.InverseTransformPoint(posWorldPoint);//点击的屏幕坐标转换为NGUI UI的坐标

        // A point counts only if it lies inside touchArea and the ray under it meets no other
        // collider.
        return (IsPointInRect(posUiPoint, touchArea) && !IsHitUI(pos));
    }

    //取得最大移动范围内的坐标点
    private Vector2 GetRealTouchPoint(Vector2 pos)
    {
        // Each axis is clamped on its own, so a point beyond a corner snaps to that corner.
        Vector2 newPos = pos;

        if (newPos.x < anchorArea.xMin)
        {
            newPos.x = anchorArea.xMin;
        }
        else if (newPos.x > anchorArea.xMax)
        {
            newPos.x = anchorArea.xMax;
        }

        if (newPos.y < anchorArea.yMin)
        {
            newPos.y = anchorArea.yMin;
        }
        else if (newPos.y > anchorArea.yMax)
        {
            newPos.y = anchorArea.yMax;
        }
        return newPos;
    }

    //是否在2D 的矩形范围
    private bool IsPointInRect(Vector2 point, Rect rect)
    {
        // Points that lie on an edge count as inside.
        if (
            (point.x >= rect.xMin && point.x <= rect.xMax) &&
            (point.y >= rect.yMin && point.y <= rect.yMax)
            )
        {
            return true;
        }
        return false;
    }

    //判断是否点击的UI区域
    private bool IsHitUI(Vector2 pos)
    {
        Vector3 forward = uiCamera.transform.forward;
        // The ray starts farClipPlane behind the touch point and runs twice that distance, so it
        // crosses colliders on both sides of the camera plane.
        Vector3 startPos = uiCamera.ScreenToWorldPoint(pos) - uiCamera.farClipPlane * forward;
        Ray ray = new Ray(startPos, forward);
        RaycastHit[] hits = Physics.RaycastAll(ray, uiCamera.farClipPlane * 2f);
        if (hits != null)
        {
            for (int i = 0; i < hits.Length; i++)
            {
                // Any collider other than this object's own blocks the press.
                if (hits[i].collider.transform != transform)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
