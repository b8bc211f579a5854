/*
 * Each frame, draws three debug lines from the object's position, red, green and blue for the X, Y
 * and Z axes, each length units long. They last only for that frame.
 */
using UnityEngine;

namespace Assets.Scripts.com.engine.tools
{
    class DrawAxis : MonoBehaviour {

        public Space space = Space.World;
        public int length = 3;
	
	    // Update is called once per frame
	    void Update () {
            // World mode uses the fixed global axes. Any other Space uses the object's own rotated
            // axes, which are unit vectors, so the object's scale never changes the line length.
            if (space == Space.World)
            {
                Debug.DrawLine(transform.position, transform.position + Vector3.right * length, Color.red);
                Debug.DrawLine(transform.position, transform.position + Vector3.up * length, Color.green);
                Debug.DrawLine(transform.position, transform.position + Vector3.forward * length, Color.blue);
            }
            else
            {
                Debug.DrawLine(transform.position, transform.position + transform.right * length, Color.red);
                Debug.DrawLine(transform.position, transform.position + transform.up * length, Color.green);
                Debug.DrawLine(transform.position, transform.position + transform.forward * length, Color.blue);
            }
	    }
    }
}
