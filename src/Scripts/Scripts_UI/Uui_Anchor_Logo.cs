/*
 * On enable, scales uniformly by Screen.width / 640, capped at 1.3; a 1280-wide screen gives 2, so
 * 1.3 is used.
 */
using UnityEngine;

public class Uui_Anchor_Logo : MonoBehaviour {

	private RectTransform t_transform;
	void SetAnchors(){
		t_transform.localScale = new Vector3(Scalef(),Scalef(),Scalef());
	}
	void OnEnable(){
		t_transform = GetComponent<RectTransform> ();
		SetAnchors ();
	}
	float Scalef(){
		float t_thisSca = 1.3f;
		float t_uiSca = (float)Screen.width / (640f);
		if(t_uiSca > t_thisSca)
			return t_thisSca;
		else
			return t_uiSca;
	}
}
