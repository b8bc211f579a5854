/*
 * Hooks Unity's visibility messages for the object it sits on, doing no work in them.
 */
using UnityEngine;

public class ObjectVisibleListener : MonoBehaviour {

    void Start ()
    {
    }

    public void OnBecameVisible()
    {
    }

    public void OnBecameInvisible()
    {
	}
    
}
