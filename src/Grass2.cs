/*
 * Replaces the bend with a one-way fall. Vertices above MinY are pushed along the player's facing
 * and renormalized, the grass state is reported as fallen from 0.5 s, and after 1.2 s the material
 * fades out over one second.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaFramework;

public class Grass2 : Grass
{
// ==================================================
// 定性的属性
// ==================================================
    bool isFalldown = false;

    protected override IEnumerator Play()
    {
        isPlay = true;
        LuaFramework.Util.CallMethod("EventHandle", "Call", new EventArgs("ON_BUTTON_GRASSWLAK_AUDIO", string.Empty, gameObject));
        Vector3[] curVertices = deformingMesh.vertices;


        // dir keeps force.y as the push along vertex z.
        Vector3 dir = force;
        dir.x = meTrans.forward.x * 0.2f;
        dir.z = meTrans.forward.z * 0.2f;

        float beginTime = Time.time;

        // isFalldown is never cleared, so later calls skip this loop.
        while (!isFalldown)
        {
            for (int i = 0; i < curVertices.Length; i++)
            {
                Vector3 pos = curVertices[i];
                if (pos.z > MinY)
                {
                    float originLen = pos.magnitude;
                    pos.x += -dir.x;
                    pos.y += dir.z;
                    pos.z += dir.y;
                    // Restoring each vertex's length makes the push tilt the vertex rather than
                    // stretch it.
                    curVertices[i] = pos.normalized * originLen;
                }
            }
            deformingMesh.vertices = curVertices;

            //淡出效果
            if ((Time.time - beginTime) >= 0.5)
            {
                Util.SetGrassState(transform.name, (int)Grass_State.FALLDOWN);
            }
            if ((Time.time - beginTime) >= 1.2)
            {
                isFalldown = true;

                // Yielding the iterator runs FadeOut fully before the loop continues.
                yield return FadeOut();
            }

            yield return null;
        }

        yield return null;
        isPlay = false;
    }


    IEnumerator FadeOut()
    {
        float targetTime = Time.time + 1.0f;
        MeshRenderer meshRender = mesh_filter.transform.GetComponent<MeshRenderer>();
        // Swaps the shader so the color's alpha shows.
        meshRender.material.shader = Shader.Find("Transparent/Diffuse ZWrite");
        Color old = meshRender.material.color;
        while (Time.time < targetTime)
        {
            // Alpha equals the seconds left, falling from 1 to 0.
            old.a = targetTime - Time.time;
            meshRender.material.color = old;
            yield return null;
        }
    }
}
