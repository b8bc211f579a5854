using UnityEngine;

public class UVRoll : MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
    public int mat_index = 1;

    private Vector2 offset;
    private Material mat;

    void Start()
    {
        offset = Vector2.zero;
        Renderer renderer = GetComponent<Renderer>();
        if (renderer)
        {
            // renderer.materials returns instanced copies. The default index 1 needs at least two
            // materials.
            mat = renderer.materials[mat_index];
        }
    }

    void Update()
    {
        if (mat)
        {
            offset.x += Time.deltaTime * xSpeed;
            offset.y += Time.deltaTime * ySpeed;
            mat.mainTextureOffset = offset;
        }
    }

    // The engine sends OnDestroy (a method named Destroy is never called), so the material copy is destroyed with the object.
    void OnDestroy()
    {
        if (mat)
        {
            DestroyObject(mat);
        }
    }
}
