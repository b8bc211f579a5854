/*
 * Spawns copies of a hidden template effect at random offsets around it, reusing deactivated
 * copies from a pool. RULE mode spawns a batch of perCopyNum at once and then every duration
 * seconds. The other mode spawns totalCopyTimes batches at sorted random moments within duration.
 * Every copy returns to the pool perDestoryTime seconds after it appears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffectCopy : MonoBehaviour
{
    public GameObject effectObj;

    public float duration;
    public float rangeX;
    public float rangeY;
    public float rangeZ;
    public float perDestoryTime;

    public CopyMode copyMode = CopyMode.RULE;
    //0.规则 1.随机

    public int totalCopyTimes;
    public int perCopyNum = 1;
    public bool isLoop;
    int curCopyNum = 0;

    List<GameObject> objs = new List<GameObject>();

    void OnEnable()
    {
        // The template only supplies the clone source and the base position.
        effectObj.SetActive(false);

        curCopyNum = 0;

        if (copyMode == CopyMode.RULE)
        {
            StartCoroutine(CopyEffectRule());
        }
        else
        {
            StartCoroutine(CopyEffectRandom());
        }
    }

    void GetObj()
    {
        for (int i = 0; i < perCopyNum; i++)
        {
            GetOneObj();
        }
    }

    void GetOneObj()
    {
        GameObject obj = null;
        // Reuse the first pooled copy; otherwise clone under the template's parent.
        if (objs.Count > 0)
        {
            obj = objs[0];
            objs.Remove(obj);
        }
        else
        {
            obj = GameObject.Instantiate(effectObj) as GameObject;
            obj.transform.parent = effectObj.transform.parent;
            obj.transform.localScale = Vector3.one;
        }

        // Offsets are centered on the template: rangeX 2 gives x in [-1, 1].
        float x = Random.Range(-rangeX / 2.0f, rangeX / 2.0f);
        float y = Random.Range(-rangeY / 2.0f, rangeY / 2.0f);
        float z = Random.Range(-rangeZ / 2.0f, rangeZ / 2.0f);

        obj.transform.localPosition = new Vector3(effectObj.transform.localPosition.x + x, effectObj.transform.localPosition.y + y, effectObj.transform.localPosition.z + z);

        obj.SetActive(true);

        curCopyNum++;

        StartCoroutine(AutoDestroy(obj));
    }

    IEnumerator CopyEffectRule()
    {
        float curTime = Time.time;
        GetObj();

        // curCopyNum counts copies, including the first batch. With totalCopyTimes 3 and
        // perCopyNum 2, batches come at 0, duration and 2×duration, and the loop ends at 6. isLoop
        // keeps it going, and a duration of 0 or less stops it after the first batch.
        while ((curCopyNum < totalCopyTimes * perCopyNum || isLoop) && duration > 0 && copyMode == CopyMode.RULE)
        {
            while (Time.time < curTime + duration)
                yield return 0;
            GetObj();

            curTime = Time.time;
        }
    }

    IEnumerator CopyEffectRandom()
    {
        List<float> timeList = new List<float>();

        for (int i = 0; i < totalCopyTimes; i++)
        {
            timeList.Add(Random.Range(0, duration));
        }
        timeList = SortTimeList(timeList);



        // curTime is not advanced, so each sorted time is an offset from the coroutine's start.
        float curTime = Time.time;
        while (curCopyNum < totalCopyTimes * perCopyNum)
        {
            while (Time.time < curTime + timeList[0])
                yield return 0;
            GetObj();
            timeList.RemoveAt(0);
        }

        yield return 0;
    }

    /// <summary>
    /// Bubble sort, ascending and in place; the same list is returned.
    /// </summary>
    List<float> SortTimeList(List<float> list)
    {
        for (int i = 0; i < list.Count - 1; i++)
        {
            for (int j = 0; j < list.Count - 1 - i; j++)
            {
                if (list[j] > list[j + 1])
                {
                    float tempValue = list[j];
                    list[j] = list[j + 1];

                    list[j + 1] = tempValue;
                }
            }
        }

        return list;
    }

    IEnumerator AutoDestroy(GameObject obj)
    {
        float curTime = Time.time;
        while (Time.time < curTime + perDestoryTime)
            yield return 0;

        // Copies are deactivated and pooled, not destroyed.
        PutObj(obj);
    }

    private void PutObj(GameObject obj)
    {
        obj.SetActive(false);
        objs.Add(obj);
    }
}
