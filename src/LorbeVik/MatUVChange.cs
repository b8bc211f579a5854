/*
 * While is_move is set, scrolls the main texture offset of the renderer's shared material by
 * vct_speed units per second. Awake fetches the material and applies the starting offset, and
 * Update advances it.
 */
using UnityEngine;

namespace LorbeVik
{
    public class MatUVChange : MonoBehaviour
    {

        Material mat;
        public bool is_move = true;
        public Vector2 vct_speed = Vector2.zero;//移动速度、U方向，V方向   
        //运动时上需要不停偏移的数值,均在[0,1)范围       
        private Vector2 vct_curUV = Vector2.zero;

        void Awake()
        {
            if (mat == null)
            {
                Renderer rd = transform.GetComponent<Renderer>();
                // The shared material is edited, so every renderer using it scrolls together.
                mat = rd != null ? GetMaterial(rd) : null;
            }
            if (mat != null)
            {
                SetImageMat();
            }
        }

        void Update()
        {
            if (is_move && mat != null)
            {
                //并不会很快变到大到产生精度问题,(动态size的精度就不知)
                vct_curUV += vct_speed * Time.deltaTime;
                // Wraps each component below 1 in size, e.g. 0.95 + 0.1 = 1.05 becomes 0.05. C# %
                // keeps the sign, so a negative speed gives values in (-1, 0].
                vct_curUV.x = vct_curUV.x % 1;
                vct_curUV.y = vct_curUV.y % 1;
                SetImageMat();
            }
        }

        /// <summary>
        /// 运动时
        /// </summary>
        void SetImageMat()
        {
            mat.mainTextureOffset = vct_curUV;
        }

        public Material GetMaterial(Renderer render)
        {
            return render.sharedMaterial;
        }
    }
}
