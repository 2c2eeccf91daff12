/*
 * Shows particle effects where the player presses the left mouse button or touches the screen.
 * Each press plays a short burst taken from a pool, and a single trail follows the pointer while
 * the button is held. Start loads the burst prefab and creates the trail and a dedicated camera as
 * children. Update sends press, hold and release to the play, move and stop handlers. A finished
 * burst returns to the pool through the stop callback it fires itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameInputEffectManager : MonoBehaviour
{

    public delegate void InputEffectSingleCallBack(GameInputEffectSingleManager single);

    GameObject m_Resources;
    ParticleSystem m_DragEffect;
    Camera m_Camera;

    /// <summary>
    /// Bursts currently playing; each moves to m_Object_Pool when its stop callback runs.
    /// </summary>
    List<GameInputEffectSingleManager> m_Object_Playing = new List<GameInputEffectSingleManager>();
    /// <summary>
    /// Inactive bursts kept for reuse so repeated taps do not instantiate new objects.
    /// </summary>
    List<GameInputEffectSingleManager> m_Object_Pool = new List<GameInputEffectSingleManager>();

    void Start()
    {
        m_Resources = Resources.Load<GameObject>("Prefabs/Effect/Effect_DianJi");
        m_DragEffect = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Effect/Effect_TuoDong")).GetComponent<ParticleSystem>();
        m_DragEffect.transform.SetParent(transform, false);
        // The trail stays silent until the first press starts it.
        m_DragEffect.Stop();
        m_Camera = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/SpeObj/InputEffectCamera")).GetComponent<Camera>();
        m_Camera.transform.SetParent(transform, false);
    }

    void Update()
    {
        // Because these are else-if branches, the press frame only starts the burst and the trail;
        // the trail is moved on the following held frames.
        if (Input.GetMouseButtonDown(0))
        {
            OnSinglePlay();
            OnDragPlay();
        }
        else if (Input.GetMouseButton(0))
        {
            OnDrag();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            OnDragStop();
        }
    }

    /// <summary>
    /// Takes the first pooled burst if one exists, otherwise instantiates one from the prefab;
    /// either way the burst is registered as playing before it is returned.
    /// </summary>
    GameInputEffectSingleManager GetEffect()
    {
        if (m_Object_Pool.Count == 0)
        {
            GameInputEffectSingleManager effect = GameObject.Instantiate<GameObject>(m_Resources).GetComponent<GameInputEffectSingleManager>();
            effect.transform.SetParent(transform, false);
            // The callback is set only when the burst is created, and pooled bursts keep it, so
            // every instance routes back to OnSingleStop.
            effect.m_StopCallBack = OnSingleStop;
            m_Object_Playing.Add(effect);
            return effect;
        }
        else
        {
            GameInputEffectSingleManager effect = m_Object_Pool[0];
            m_Object_Pool.RemoveAt(0);
            m_Object_Playing.Add(effect);
            return effect;
        }
    }

    void OnSinglePlay()
    {
        GameInputEffectSingleManager effect = GetEffect();
        effect.gameObject.SetActive(true);
        // Converts through the created input camera, not the main one, and then z is forced to 0
        // so effects lie on one plane.
        Vector3 point = m_Camera.ScreenToWorldPoint(Input.mousePosition);
        effect.transform.position = new Vector3(point.x,point.y,0);
        effect.Play();
    }
    void OnSingleStop(GameInputEffectSingleManager single)
    {
        // Deactivated before pooling; OnSinglePlay reactivates it on reuse.
        single.gameObject.SetActive(false);
        m_Object_Playing.Remove(single);
        m_Object_Pool.Add(single);
    }

    void OnDragPlay()
    {
        m_DragEffect.Play();
    }

    void OnDrag()
    {
        Vector3 point = m_Camera.ScreenToWorldPoint(Input.mousePosition);
        m_DragEffect.transform.position = new Vector3(point.x, point.y, 0);
    }

    void OnDragStop()
    {
        m_DragEffect.Stop();
    }
}
