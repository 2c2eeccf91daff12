/*
 * Text component whose getter passes the stored string through GameStringManager.GetString, while
 * the setter stores the raw value and marks the text for redraw.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Uui_Text : Text{
	public override string text{
		get { 
			string t_str = GameStringManager.GetString(m_Text);
			return t_str;
		}
		set {
			if (String.IsNullOrEmpty (value)) {
				if (String.IsNullOrEmpty (m_Text))
					return;
				m_Text = string.Empty;
				SetVerticesDirty();
			}else if (m_Text != value) {
				m_Text = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}
	} 
}
