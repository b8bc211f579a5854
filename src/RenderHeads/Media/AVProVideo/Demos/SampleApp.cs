/*
 * Quits the application whenever the Escape key, the Android back button, is pressed.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo.Demos
{
	public class SampleApp : MonoBehaviour
	{
		void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
}
