/*
 * Shrinks the object to 80 percent of its scale on pointer down and restores the scale saved at
 * that moment on pointer up.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Uui_ButtonEffect : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	private Vector3 m_SourceScale;

	public void OnPointerDown(PointerEventData eventData)
	{
		m_SourceScale = transform.localScale;
		transform.localScale = new Vector3(0.8f*m_SourceScale.x, 0.8f*m_SourceScale.y, 0.8f*m_SourceScale.z);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		transform.localScale = m_SourceScale;
	}
}
