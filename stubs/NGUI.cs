// Stand-ins for NGUI's widgets: components holding their values, no drawing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UICamera : MonoBehaviour { }

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}
