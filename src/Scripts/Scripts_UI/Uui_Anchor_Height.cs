/*
 * On enable, sets a uniform scale of Screen.height / 1136, for example 0.5 on a screen 568 pixels
 * high.
 */
using UnityEngine;

public class Uui_Anchor_Height : MonoBehaviour {

	private RectTransform t_transform;
	private Vector2 t_rect;

	void SetAnchors(){
		t_transform.localScale = new Vector3(Scalef(),Scalef(),Scalef());
	}
	void OnEnable(){
		t_transform = GetComponent<RectTransform> ();
		t_rect = t_transform.sizeDelta;
		SetAnchors ();
	}
	float Scalef(){
		return (float)Screen.height / (1136f);
	}
}
