/*
 * Empty MonoBehaviour subclass adding no fields or behaviour.
 */
namespace com.engine
{
    using UnityEngine;

    public class CoroutineBehaviour : MonoBehaviour
    {
        public CoroutineBehaviour()
        {
        }
    }
}
