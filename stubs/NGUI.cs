// A small replacement for the NGUI widgets that the scripts use, with only the members they call.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float mValue = 1;

	// Kept within 0..1.
	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp(value, 0, 1); }
	}
}

public class UISlider : UIProgressBar { }
public class UIToggle : MonoBehaviour { public bool value = true; }
public class UIButton : MonoBehaviour { }
public class UILabel : MonoBehaviour { public string text = string.Empty; }
