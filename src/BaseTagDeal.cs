/*
 * Base component whose virtual Excute takes a DayAndNightType and here does nothing.
 */
using UnityEngine;

public class BaseTagDeal : MonoBehaviour
{
    public virtual void Excute(DayAndNightType _type)
    {

    }
}
