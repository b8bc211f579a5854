/*
 * Spins its object around all three axes at random rates of up to 32 degrees per second, choosing
 * new rates every 5 to 10 seconds.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo.Demos
{
	[RequireComponent(typeof(Transform))]
	public class AutoRotate : MonoBehaviour
	{
		private float x, y, z;
		private float _timer;

		void Awake()
		{
			Randomise();
		}

		// Update is called once per frame
		void Update()
		{
			// Scaling by deltaTime makes x, y and z rates per second, independent of frame rate.
			transform.Rotate(x * Time.deltaTime, y * Time.deltaTime, z * Time.deltaTime);
			_timer -= Time.deltaTime;
			if (_timer <= 0f)
			{
				Randomise();
			}
		}

		private void Randomise()
		{
			const float max = 32f;
			x = Random.Range(-max, max);
			y = Random.Range(-max, max);
			z = Random.Range(-max, max);

			_timer = Random.Range(5f, 10f);
		}
	}
}
