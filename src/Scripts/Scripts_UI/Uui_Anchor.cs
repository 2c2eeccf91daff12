/*
 * Resizes a RectTransform on enable. Pixel mode scales the size captured on first enable by
 * Screen.height / 720, so 100x50 becomes 200x100 at height 1440. Scale mode sets a uniform scale
 * of Screen.width / 640.
 */
using UnityEngine;

public class Uui_Anchor : MonoBehaviour {

	public enum Moudel{
		Pixel,
		Scale
	}
	private RectTransform t_transform;
	private Vector2 t_rect;
	public Moudel moudel = Moudel.Pixel;
	
	void SetAnchors(){
		switch (moudel) {
		case Moudel.Pixel:
			t_transform.sizeDelta = new Vector2(t_rect.x * (Screen.height / 720.0f),Scalef());
			break;
		case Moudel.Scale:
			t_transform.localScale = new Vector3(Scalef(),Scalef(),Scalef());
			break;
		}
	}
	void OnEnable(){
		if (t_transform == null) {
			t_transform = GetComponent<RectTransform> ();
			t_rect = t_transform.sizeDelta;
		}
		SetAnchors ();
	}
	float Scalef(){
		switch (moudel) {
		case Moudel.Pixel:
			return t_rect.y * (Screen.height / 720.0f);
		case Moudel.Scale:
			return (float)Screen.width / 640;
		}
		return 0;
	}
}
