/*
 * Holds an inspector-set title, multi-line description and MediaPlayer reference, with no
 * behaviour.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo.Demos
{
	public class DemoInfo : MonoBehaviour
	{
		public string _title;
		[Multiline]
		public string _description;
		public MediaPlayer _media;
	}
}
