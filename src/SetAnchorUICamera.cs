/*
 * At start, points each listed UIAnchor at the Camera three parents up and zeroes the anchor's
 * local z.
 */
using UnityEngine;

public class SetAnchorUICamera : MonoBehaviour {

	public UIAnchor[] Anchors;
	void Start()
	{
		Camera uiCamera = this.transform.parent.parent.parent.GetComponent<Camera>();
		foreach(UIAnchor obj in Anchors)
		{
			Vector3 v = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(v.x , v.y , 0);
			obj.uiCamera = uiCamera;
		}
	}
}
