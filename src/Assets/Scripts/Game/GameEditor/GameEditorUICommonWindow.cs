/*
 * A message window: Init shows the text, a click on the root button closes it, and the child
 * "Button" runs the stored callback before closing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUICommonWindow : BaseUnityObject
{
	private Text m_Text;

	private CallBack_0 m_callback;

	public void Init(string str, CallBack_0 callback)
	{
		this.m_Text = base.transform.Find("Text").GetComponent<Text>();
		this.m_Text.text = str;
		base.transform.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClick));
		this.m_callback = callback;
		base.transform.Find("Button").GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnTrueButton));
	}

	private void OnClick()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void OnTrueButton()
	{
		// A null callback just closes the window.
		if (this.m_callback != null)
		{
			this.m_callback();
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
