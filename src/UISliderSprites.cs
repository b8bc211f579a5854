/*
 * Swaps a sprite's name according to which band of range a progress bar's value falls in, updating
 * only when the value changes.
 */
using UnityEngine;

public class UISliderSprites : MonoBehaviour {

	public UISprite sprite;
	public string[] spriteName;
	public float[] range;
	private int index;
	private UIProgressBar mBar;
	float barVal = -1f;
	
	void Start()
	{
		mBar = GetComponent<UIProgressBar>();
		Update();
	}
	void Update () {
		if (sprite == null || spriteName.Length == 0 || range == null || range.Length == 0)
			return;
		if(barVal == mBar.value)
			return;
		barVal = mBar.value;
		index = GetIndex(mBar.value);
		// index reaches range.Length above the last bound, so spriteName needs one more entry than
		// range; with range {0.5}, 0.3 picks spriteName[0] and 0.8 picks spriteName[1].
		if(sprite.spriteName != spriteName[index])
		{
			sprite.spriteName = spriteName[index];
		}
	}
	//获得value处于当前range集合中的哪一个区间，即当前value最接近的下标节点
	private int GetIndex(float val){
		for (int i = 0; i < range.Length; i++){
			if(val <= range[i])
				return i;
		}
		return range.Length;
	}
}
