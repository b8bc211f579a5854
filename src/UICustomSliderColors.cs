/*
 * Tints a sprite by a progress bar's value, blending between colours across the bands set by
 * range. Update reruns only when the value changes, and barVal starts at -1 so the first check
 * always applies.
 */
using UnityEngine;

public class UICustomSliderColors : MonoBehaviour {

	public UISprite sprite;
	public Color[] colors;
	public float[] range;
	private int index;
	private float percent;
	private UIProgressBar mBar;
	float barVal = -1f;
	
	void Start()
	{
		mBar = GetComponent<UIProgressBar>();
		Update();
	}
	void Update () {
		if (sprite == null || colors.Length == 0 || range == null || range.Length == 0)
			return;
		if(barVal == mBar.value)
			return;
		barVal = mBar.value;
		index = GetIndex(mBar.value);
		if(index == 0)
		{
			percent = mBar.value / range[index];
			sprite.color =  Color.Lerp(colors[index], colors[index + 1], percent);
		}
		else if(index < range.Length)
		{
			// Inside a band the value is rescaled to 0..1 to blend colors[index] into
			// colors[index+1]; with range {0.3, 0.7}, a value of 0.5 gives index 1 and percent
			// 0.5.
			percent = (mBar.value - range[index - 1])/
				(range[index] - range[index - 1]);
			sprite.color = Color.Lerp(colors[index], colors[index + 1], percent);
			
		}
		else if(index == range.Length)
		{
			// Above the last bound the band stretches up to 1.
			percent = (mBar.value - range[index - 1]) / (1 - range[index - 1]);
			// Goes on from colors[index], where the range before ended; held when no color follows.
			sprite.color = Color.Lerp(colors[index], colors[Mathf.Min(index + 1, colors.Length - 1)], percent);
		}
	}
	//获得value处于当前range集合中的哪一个区间，即当前value最接近的下标节点
	private int GetIndex(float val){
		// Returns the first bound at or above val, or range.Length when val is past every bound.
		for (int i = 0; i < range.Length; i++){
			if(val <= range[i])
				return i;
		}
		return range.Length;
	}
}
