/*
 * Places short-lived splashes on surfaces around this object at a fixed rate. Play calls
 * RefreshRainSplash at once and then every 1/rate seconds. Each call picks a random count and, for
 * each splash, a random x and z in the square of half-width range. It casts down from height 100
 * to the topmost surface and puts a pooled splash there. SetSplashParam gives each splash random
 * timing and hands it RecycleSplash, so a finished splash returns to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Rain : MonoBehaviour {

    public GameObject splashTemp;
    [Range(0, 100)]
    public float sizeOffset = 0.2f;
    public float range = 5f;
    public float rate = 1f;
    public int minPerCount = 1;
    public int maxPerCount = 5;
    public int limitTotallCount = 20;
    public float minSplashTime = 0.3f;
    public float maxSplashTime = 1f;

    Transform tr;
    GameObject parentObj;
    List<GameObject> splashList = new List<GameObject>();
    List<GameObject> splashPool = new List<GameObject>();

    void Awake()
    {
        tr = transform;
    }

    void OnEnable()
    {
        if (splashTemp == null)
            return;

        // rate must be positive because Play waits 1/rate seconds, and an inverted count range is
        // rejected along with a negative range.
        if (range < 0 || maxPerCount < minPerCount || maxPerCount <= 0 || rate <= 0)
        {
            Debug.LogWarning("RainSplash组件参数不对");
            return;
        }

        StartCoroutine(Play());
    }

    void OnDestroy()
    {
        if (parentObj != null)
        {
            UnityEngine.Object.Destroy(parentObj);
        }
    }

    IEnumerator Play()
    {
        // Clones of an inactive template start inactive, so RainSplash.OnEnable starts the
        // animation only after SetSplashParam has set its speed, delay and callback.
        splashTemp.gameObject.SetActive(false);

        for (int i = 0; i < splashList.Count; i++)
        {
            UnityEngine.Object.Destroy(splashList[i]);
        }
        splashList.Clear();
        splashPool.Clear();

        RefreshRainSplash();
        while (true)
        {
            yield return new WaitForSeconds(1.0f / rate);
            RefreshRainSplash();
        }
    }

    void RefreshRainSplash()
    {
        // The int overload of Random.Range excludes its maximum, so the +1 lets min 1 and max 5
        // give any count from 1 to 5.
        int count = UnityEngine.Random.Range(minPerCount, maxPerCount + 1);
        for (int i = 0; i < count; i++)
        {
            Vector3 pos = tr.position;
            pos.x += UnityEngine.Random.Range(-range, range);
            pos.z += UnityEngine.Random.Range(-range, range);
            MakeSplash(pos);
        }
    }

    void MakeSplash(Vector3 pos)
    {
        // The ray runs from y=100 down to y=-100; where nothing is hit in that band, no splash is
        // placed.
        Ray r = new Ray(new Vector3(pos.x, 100, pos.z), Vector3.down);
        RaycastHit[] hits = Physics.RaycastAll(r, 200.0f);
        // RaycastAll does not sort its results; sorted by distance, hits[0] is the topmost surface.
        Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
        if (hits.Length > 0)
        {
            Vector3 new_pos = pos;
            // The +0.1 lift keeps the splash from clipping into it.
            new_pos.y = hits[0].point.y + 0.1f;

            GameObject obj = InstantiateSplash();
            if (obj == null)
            {
                return;
            }

            obj.transform.position = new_pos;
            obj.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
            // With sizeOffset 0.2 the uniform scale falls between 0.8 and 1.2.
            obj.transform.localScale = Vector3.one * (1.0f + UnityEngine.Random.Range(-sizeOffset, sizeOffset));
            SetSplashParam(obj);

            obj.SetActive(true);
        }
    }

    void SetSplashParam(GameObject obj)
    {
        RainSplash splash = obj.GetComponent<RainSplash>();
        if (splash != null)
        {
            float splash_time = UnityEngine.Random.Range(minSplashTime, maxSplashTime);
            // Speed is frames per second, so the whole sheet plays in splash_time; a 4 by 4 sheet
            // over 0.5 seconds gives 32.
            splash.speed = splash.countX * splash.countY / splash_time;
            // The delay is at most maxSplashTime minus the play time, so with 0.3 to 1 seconds and
            // a 0.5 second play the delay falls between 0 and 0.5.
            splash.delayTime = UnityEngine.Random.Range(0, maxSplashTime - splash_time);
            splash.finishCallback = RecycleSplash;
        }
    }

    GameObject InstantiateSplash()
    {
        GameObject obj = null;
        if (splashPool.Count > 0)
        {
            obj = splashPool[0];
            splashPool.RemoveAt(0);
        }
        else
        {
            // The cap counts every clone ever made, pooled or live; at the cap with an empty pool,
            // null is returned and MakeSplash skips the splash.
            if (splashList.Count < limitTotallCount)
            {
                obj = Instantiate(splashTemp) as GameObject;
                splashList.Add(obj);
            }

        }

        if (parentObj == null)
        {
            parentObj = new GameObject("RainSplashRoot");
            parentObj.transform.parent = null;
        }
        if (obj != null)
        {
            obj.transform.SetParent(parentObj.transform);
        }
        return obj;
    }

    public void RecycleSplash(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        obj.SetActive(false);
        if (!splashPool.Contains(obj))
        {
            splashPool.Add(obj);
        }
    }
}
