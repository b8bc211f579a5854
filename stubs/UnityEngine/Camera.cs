// Engine stand-in (plain stand-in for Unity): Camera: its settings are kept; point conversions use a simple model (perspective:
// a pinhole at the transform looking along forward with fieldOfView vertically; orthographic: orthographicSize half-height);
// Camera.main is the first enabled camera of an active object tagged "MainCamera"; Render draws nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] float m_NearClip = 0.3f;
        [SerializeField] float m_FarClip = 1000f;
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        [SerializeField] int m_CullingMask = -1;
        [SerializeField] Rect m_Rect = new Rect(0f, 0f, 1f, 1f);
        [SerializeField] RenderTexture m_TargetTexture;

        public float fieldOfView { get { return m_FieldOfView; } set { m_FieldOfView = value; } }
        public float nearClipPlane { get { return m_NearClip; } set { m_NearClip = value; } }
        public float farClipPlane { get { return m_FarClip; } set { m_FarClip = value; } }
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
        public Rect rect { get { return m_Rect; } set { m_Rect = value; } }
        public RenderTexture targetTexture { get { return m_TargetTexture; } set { m_TargetTexture = value; } }

        public static Camera main
        {
            get
            {
                foreach (Camera c in Live())
                    if (c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        public static Camera[] allCameras { get { return Live().ToArray(); } }

        static List<Camera> Live()
        {
            List<Camera> res = new List<Camera>();
            foreach (GameObject go in EngineHost.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    Camera cam = c as Camera;
                    if (cam != null && !cam.destroyed && cam.enabled) res.Add(cam);
                }
            }
            return res;
        }

        float TargetWidth { get { return m_TargetTexture != null ? m_TargetTexture.width : Screen.width; } }
        float TargetHeight { get { return m_TargetTexture != null ? m_TargetTexture.height : Screen.height; } }

        public Rect pixelRect
        {
            get { return new Rect(m_Rect.x * TargetWidth, m_Rect.y * TargetHeight, m_Rect.width * TargetWidth, m_Rect.height * TargetHeight); }
        }

        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }

        public float aspect
        {
            get
            {
                Rect p = pixelRect;
                return p.height > 0f ? p.width / p.height : 1f;
            }
        }

        float HalfHeightAt(float z)
        {
            return m_Orthographic ? m_OrthographicSize : z * (float)Math.Tan(m_FieldOfView * 0.5f * Math.PI / 180.0);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hh = HalfHeightAt(local.z);
            if (hh == 0f) hh = 1e-6f;
            return new Vector3(0.5f + local.x / (hh * aspect) * 0.5f, 0.5f + local.y / hh * 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hh = HalfHeightAt(position.z);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * hh * aspect, (position.y - 0.5f) * 2f * hh, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.width != 0f ? (position.x - p.x) / p.width : 0f, p.height != 0f ? (position.y - p.y) / p.height : 0f, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

        public Ray ViewportPointToRay(Vector3 position)
        {
            if (m_Orthographic)
            {
                Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, m_NearClip));
                return new Ray(origin, transform.forward);
            }
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, m_NearClip));
            return new Ray(near, near - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

        /// <summary>
        /// Draws nothing here; Unity renders the camera's view into its target at once.
        /// </summary>
        public void Render() { }
    }
}
