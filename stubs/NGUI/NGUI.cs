// A small replacement for the NGUI widgets the game uses: labels, sprites from an atlas, a slider
// and a scale tween. They hold their values; nothing is drawn or animated.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public int width;
	public int height;

	public Vector2 localSize {
		get { return new Vector2(width, height); }
	}
}

public class UILabel : UIWidget {
	public String text;
}

public class UISprite : UIWidget {
	public String spriteName;
	public UIAtlas atlas;
}

public class UISpriteData {
	public String name;
	public int width;
	public int height;
}

public class UIAtlas : MonoBehaviour {
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(String name) {
		return spriteList.Find(s => s.name == name);
	}
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class TweenScale : MonoBehaviour {
	public bool playing;

	/// <summary>
	/// There is no animation to rewind.
	/// </summary>
	public void ResetToBeginning() {
	}

	public void Play() {
		playing = true;
	}
}
