/*
 * Keeps a camera rig centred on the hero in x and y while its depth stays fixed. Init caches the
 * rig, the Camera on its first child and the hero's transform. Update then eases the rig toward
 * the hero each frame unless drag or double mode is on, and SkimModeUpdate moves the rig by
 * dragging instead.
 */
using UnityEngine;

public class GameCameraManager
{

    public Camera gameCamera;
    public Transform transformCamera;
    public bool _OnDoubleMode = false;
    public bool OnDoubleMode
    {
        // Reads as true while dragging too, so callers see drag as one of the modes that stop
        // following.
        get { return _OnDoubleMode || DragCameraEnable; }
        set { _OnDoubleMode = value; }
    }

    Transform hero;
    public void Init(Transform camera)
    {
        transformCamera = camera;
        gameCamera = transformCamera.GetChild(0).GetComponent<Camera>();
        hero = GamePlayManager.GetInstance().m_levelManager.GetHero().transform;


    }

    public void SetPosition()
    {
        // A missing hero is only looked up here, and the camera moves on the next call.
        if (hero == null)
        {
            hero = GamePlayManager.GetInstance().m_levelManager.GetHero().transform;
            return;
        }
        float z = transformCamera.transform.position.z;
        transformCamera.transform.position = new Vector3(hero.position.x, hero.position.y, z);
    }


    public void SetPosition(Vector3 vec)
    {
        float z = transformCamera.transform.position.z;
        transformCamera.transform.position = new Vector3(vec.x, vec.y, z);
    }

    public bool DragCameraEnable = false;
    public void SkimModeUpdate()
    {
        if (DragCameraEnable)
        {
            GameCommon.DragCamera(transformCamera, gameCamera, null, null);
        }
    }

    public void Update()
    {
        if (DragCameraEnable)
        {
            return;
        }

        // While GameCommon.DoubleMode reports true, following is skipped for this frame.
        if (GameCommon.DoubleMode(transformCamera, gameCamera, null, null))
        {
            OnDoubleMode = true;
            return;
        }
        OnDoubleMode = false;
        if (hero == null)
        {
            hero = GamePlayManager.GetInstance().m_levelManager.GetHero().transform;
            return;
        }
        float z = gameCamera.transform.position.z;
        // Moves 20% of the remaining gap each frame: camera x 0 and hero x 10 give 2, then 3.6, so
        // it slows near the hero; under 0.01 it snaps exactly.
        Vector3 m = gameCamera.transform.position + (hero.position - gameCamera.transform.position) * 0.2f;
        if (Vector3.Distance(gameCamera.transform.position, hero.position) < 0.01)
        {
            m = hero.position;
        }
        transformCamera.transform.position = new Vector3(m.x, m.y, z);

    }
}
