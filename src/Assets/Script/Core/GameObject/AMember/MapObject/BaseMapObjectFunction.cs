/*
 * A map-object behaviour whose setup is chosen by the shared static isEditorMode flag. In editor
 * mode, Start resizes the BoxCollider to one grid cube at the object's layer and mouse clicks are
 * logged. In play mode, subclasses supply the setup through Init_PlayMode. StartMove and StopMove
 * switch the component's enabled flag and compute the unit direction from startPoint to
 * targetPoint. ChangeMoveDirection swaps the two points so the path can be travelled back and
 * forth.
 */
using UnityEngine;

using DG.Tweening;


public class BaseMapObjectFunction : BaseMapObject
{
	/// <summary>
	/// This flag is static, so one value applies to every instance. Set it before the objects'
	/// Start runs.
	/// </summary>
	public static bool isEditorMode = true;


	public float Speed;
	public Vector3 startPoint = Vector3.zero;
	public Vector3 targetPoint;

	public int LinkObjID;

    protected Vector3 moveDirection;

    public int ObjDirection = 1;

    //目标物体生成或目标物体功能准备启动 和目标物体生成或目标物体功能启用 等待时间
	public float invokeTime = 2;
	
	void Start()
	{
		Init_Function();
	}

	public void Init_Function()
	{
		if (isEditorMode) {
			Init_EditorMode();
		} else {
			Init_PlayMode();
		}
	}

	public virtual void Init_EditorMode()
	{
		ChangeColliderSize();
	}

	public virtual void Init_PlayMode()
	{
		
	}
	
	public virtual void OnMouseDown()
	{
		if (isEditorMode == false) {
            return;
        }
        Debug.Log("点击物体" + myConf.GetId());
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (isEditorMode == false) {
			return;
		}
	}


	public virtual void OnDestoryObj()
	{

	}

	public void StartMove()
	{
		// A startPoint of exactly zero counts as unset here. Like a zero Speed, it disables the
		// component instead of moving.
		if (startPoint == Vector3.zero || Speed == 0) {
			StopMove();
			return;
		}

		moveDirection = (targetPoint - startPoint).normalized;
		this.enabled = true;
	}

	public void StopMove()
	{
		this.enabled = false;
	}


    /// <summary>
    /// Swapping the endpoints and recomputing the unit direction reverses travel along the same
    /// segment.
    /// </summary>
    protected void ChangeMoveDirection()
    {
        Vector3 point = startPoint;
        startPoint = targetPoint;
        targetPoint = point;

        moveDirection = (targetPoint - startPoint).normalized;
    }

	
    /// <summary>
    /// 如果物体带有功能 用于子类改变物体功能状态
    /// </summary>
	public virtual void ChangeSwitchState(bool open)
    {

    }

	//为物体旋转到特定方向
	public virtual void SelfRotateDirection()
	{
		ObjDirection = -ObjDirection;
	}
	
	/// <summary>
	/// The collider is one grid cube whose centre is raised to the middle of the object's layer:
	/// layer 1 gives 0.5, layer 2 gives 1.5 and layer 3 gives 2.5 grid lengths. Any other layer
	/// keeps the existing centre.
	/// </summary>
	void ChangeColliderSize()
	{
		BoxCollider bc = GetComponent<BoxCollider>();
		bc.size = new Vector3(GameCommon.PerGridLength, GameCommon.PerGridLength, GameCommon.PerGridLength);
		switch (myConf.layerIndex)
		{
		case 1:
			bc.center = new Vector3(0, GameCommon.PerGridLength / 2, 0);
			break;
		case 2:
			bc.center = new Vector3(0, GameCommon.PerGridLength * 1.5f, 0);
			break;
		case 3:
			bc.center = new Vector3(0, GameCommon.PerGridLength * 2.5f, 0);
			break;
		}
	}
}
