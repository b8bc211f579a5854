/*
 * Fades out walls between this object and the camera. Each physics step, a ray from the object at
 * a fixed height toward the camera hits the Wall layer. Walls it hits get the occlusion shader and
 * have their _TransVal lowered. Walls no longer hit fade back up and get their own shader again.
 * originRenders and originRendersDict track every swapped renderer and its original shader until
 * it is restored.
 */
using UnityEngine;
using System.Collections.Generic;

public class TraceToHideBlock : MonoBehaviour
{
    float YOffset = 0.7f;
    RaycastHit hitInfo;
    float speed = 2f;
    HashSet<Renderer> curCastedWall;
    List<Renderer> originRenders;
    Dictionary<Renderer, Shader> originRendersDict;
    Vector3 startPos;
    Vector3 toward;
    Shader newShader;
    Renderer onExcuteRenderer;
    float curTrans, transOffset;

    void Start()
    {
        newShader = Shader.Find("Custom/OcclusionTransparent");
        curCastedWall = new HashSet<Renderer>();
        originRendersDict = new Dictionary<Renderer, Shader>();
        originRenders = new List<Renderer>();
        startPos = Vector3.zero;
    }

    public void FixedUpdate()
    {
        // Nothing is traced if the occlusion shader was not found.
        if (!newShader) { return; }
        Trace();
    }

    private void Trace()
    {
        // YOffset is an absolute world height, not an offset above the object.
        startPos.Set(this.transform.position.x, YOffset, this.transform.position.z);
        toward = CameraMgr.Instance.transform.position - startPos;
        float maxDistance = Vector3.Distance(CameraMgr.Instance.transform.position, startPos);
        RaycastHit[] hits = Physics.RaycastAll(startPos, toward, maxDistance, 1 << LayerMask.NameToLayer("Wall"));
        curCastedWall.Clear();
        if (hits.Length > 0)
        {
            for (int i = 0; i < hits.Length; i++)
            {
                hitInfo = hits[i];
                Renderer renderer = hitInfo.transform.GetComponent<Renderer>();
                //found new block.
                curCastedWall.Add(renderer);
                if (!originRendersDict.ContainsKey(renderer))
                {
                    originRenders.Add(renderer);
                    // Renderer.material gives the renderer its own material instance, so each
                    // wall's shader and _TransVal change on their own.
                    originRendersDict.Add(renderer, renderer.material.shader);
                }
                if (renderer.material.shader != newShader)
                {
                    renderer.material.shader = newShader;
                }
                curTrans = renderer.material.GetFloat("_TransVal");
                // Lowering stops once the value drops below 0.42. At 2 per second and a 0.02 s
                // step, it falls 0.04 per step, from 1.0 to 0.40 in 15 steps.
                if (curTrans >= 0.42f)
                {
                    renderer.material.SetFloat("_TransVal", curTrans - Time.deltaTime * speed);
                }
            }
        }
        //restore trans val.
        for (int i = originRenders.Count - 1; i >= 0; i--)
        {
            // Walked backwards, so RemoveAt does not skip the next entry.
            onExcuteRenderer = originRenders[i];
            if (onExcuteRenderer == null)
            {
                originRenders.RemoveAt(i);
                continue;
            }
            //if not in cast
            if (!curCastedWall.Contains(onExcuteRenderer))
            {
                curTrans = onExcuteRenderer.material.GetFloat("_TransVal");
                // A wall is restored only after its value rises above 0.98; if it is hit again
                // before that, it fades out from where it is.
                if (curTrans > 0.98f)
                {
                    onExcuteRenderer.material.shader = originRendersDict[onExcuteRenderer];
                    originRenders.RemoveAt(i);
                    originRendersDict.Remove(onExcuteRenderer);
                }
                else
                {
                    onExcuteRenderer.material.SetFloat("_TransVal", curTrans + Time.deltaTime * speed);
                }
            }
        }// for
    }

    public void OnDestroy()
    {
        // Walls still faded get their original shaders back.
        foreach (KeyValuePair<Renderer, Shader> kv in originRendersDict)
            if (kv.Key != null) kv.Key.material.shader = kv.Value;
        curCastedWall.Clear();
        originRenders.Clear();
        originRendersDict.Clear();
    }
}
