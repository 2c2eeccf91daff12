/*
 * The base behaviour for grid-based map objects. Static factories load a prefab from the config
 * for an object ID, then fill in its data from a stream or an existing data object. They then call
 * init, which applies the data to the transform, animator and shadow. Move walks one grid step: it
 * checks the target cell and pushes same-layer objects there using a force budget. It also tells
 * higher-layer objects standing on this one to move along. When the step ends, MoveFinished lets
 * objects at the destination react and decide whether this object is supported. If nothing
 * supports it, the object drops a layer and may die. Attacks are added as GameAttack components on
 * the target.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;


/// <summary>
/// 场景实体对象
/// 地图下可有一个或多个以BaseMapEntity为基类的子类用于制定具体OBJ的功能
/// </summary>
public class BaseMapObject : BaseUnityObject {
	
	/// <summary>
	/// Assigned by CreateById from the config keyed by the object ID.
	/// </summary>
	[HideInInspector]
	public MapObjectConf myConf;

	public BaseMapObjectData myData = new BaseMapObjectData();


	public GameMapObj_AnimatorManager m_AnimatorManager; 
	public GameMapObj_AnimatorManager AnimatorManager {
		get {
			return m_AnimatorManager;
		}
	}


	[HideInInspector]
	public SpriteRenderer sprite;

	[HideInInspector]
	public SpriteRenderer staticsprite;

	[HideInInspector]
	public SpriteRenderer shadow;

	[HideInInspector]
	public GameMapObjMoveManager moveManager;

	/// <summary>
	/// An off state makes Collision ignore arrivals. Die clears it, and ChangeState toggles it
	/// together with the move manager.
	/// </summary>
	[HideInInspector]
	public bool state = true;

	/// <summary>
	/// Copied from the config in init. DownLayer lowers it to 1.
	/// </summary>
	[HideInInspector]
	public int layerIndex;

	public bool ismoving;

	/// <summary>
	/// The grid-snapped cell a move started from. RePosition returns the object here after a
	/// blocked step.
	/// </summary>
	[HideInInspector]
	public Vector3 oldPosition;
	[HideInInspector]
	public Vector3 targetPosition;
	[HideInInspector]
	public GameDir moveDir;

	/// <summary>
	/// The delay PlayerDie waits before DelSelf. init sets it to 0.02 and DownLayer raises it to
	/// 0.2.
	/// </summary>
	public float dieActionTime = 0.2f;
	public float moveSpeed = 0.5f;

	protected GameEffectSingleManager m_chipEffect;



	#region //对象本身
	/// <summary>
	/// The stream carries the object ID ahead of the data block. It is read here to choose the
	/// prefab, and then myData.Deserialize reads the block, which holds its own copy of the ID.
	/// </summary>
	public static MapObjSingleManager CreateObj(DataStream datastream)
	{
		enMSObjID objid = (enMSObjID)datastream.ReadSInt32();

		MapObjSingleManager obj = CreateById(objid);
        obj.Deserialize(datastream);

		obj.init();

		return obj;
	}

	/// <summary>
	/// The caller's data object is assigned by reference, so a later SaveData writes into that same
	/// instance.
	/// </summary>
	public static BaseMapObject CreateByData(BaseMapObjectData data)
    {
        BaseMapObject obj = CreateById(data.objID);

		obj.myData = data;

		obj.init();

		return obj;
	}


	/// <summary>
	/// The config key is the enum value turned into a string. The prefab comes from Resources under
	/// "Prefabs/" plus the config's prefabName, and MapObjSingleManager is added if the prefab
	/// lacks it. The object is returned before init, so callers must fill in data and call init.
	/// </summary>
	public static MapObjSingleManager CreateById(enMSObjID objid)
	{
		MapObjectConf oneData = ConfigManager.instance.
			GetOnlyData<MapObjectConf>(objid + "");

		GameObject prefab = Resources.Load("Prefabs/" + oneData.prefabName) as GameObject;
		GameObject res = Instantiate(prefab);
		
		MapObjSingleManager mapobj = res.GetComponent<MapObjSingleManager>();
        
		if (mapobj == null) {
			mapobj = res.AddComponent<MapObjSingleManager>();
		}
		mapobj.myConf = oneData;

		return mapobj;
	}


	/// <summary>
	/// Awake runs during Instantiate, before CreateById returns, so the animator manager and
	/// sprites exist when init runs. A "Model" child is required and "Sprite" is optional.
	/// </summary>
	void Awake()
	{
		m_AnimatorManager = GameMapObj_AnimatorManager.InitManager(this);

		sprite = transform.Find("Model").GetComponent<SpriteRenderer>();
		if (transform.Find("Sprite") != null) {
			staticsprite = transform.Find("Sprite").GetComponent<SpriteRenderer>();
		}
	}

	

	/// <summary>
	/// This needs myConf and myData to be set first. It copies the saved name, position, Euler
	/// rotation and scale onto the transform, then resets direction, positions and animation to
	/// idle.
	/// </summary>
	public virtual void init()
	{
        name = myData.Name;
        transform.position = myData.Position;
		transform.rotation = Quaternion.Euler(myData.Rotation);
		transform.localScale = myData.Scale;

		layerIndex = myConf.layerIndex;


		m_AnimatorManager.Init(this, transform.Find("Model").GetComponent<Animator>(), staticsprite);

		moveDir = GameDir.Right;

		oldPosition = transform.position;
		targetPosition = transform.position;

		dieActionTime = 0.02f;
		PlayerAction(Role_Act.Idle);


		object_audio.PlayAudio(myConf.GetId(), AudioType.show);

		// A "Shadow" child in the prefab is used if present. Otherwise one is created when
		// ShadowStyle is nonzero, offset -0.5 for style 2 and -0.3 for other styles.
		if (transform.Find("Shadow") != null) { 
			shadow = transform.Find("Shadow").GetComponent<SpriteRenderer>();
		} else if (myConf.ShadowStyle != 0) {
			GameObject shadowobj = new GameObject();
			shadowobj.transform.name = "Shadow";
			shadowobj.transform.SetParent(transform);
			if (myConf.ShadowStyle == 2) {
				shadowobj.transform.localPosition = new Vector3(0, -0.5f, 0);
			} else {
				shadowobj.transform.localPosition = new Vector3(0, -0.3f, 0);
			}
			
			shadowobj.transform.localScale = Vector3.one;
			
			shadow = shadowobj.AddComponent<SpriteRenderer>();
		}

		// The sprite name is built from the style, so style 2 looks up "shadow_2" in the
		// CommonShadow set.
		if (myConf.ShadowStyle != 0 && ResObjManager.GetInstance().m_PropDic.ContainsKey("CommonShadow")) {
			shadow.sprite = ResObjManager.GetInstance().m_PropDic["CommonShadow"]["shadow_" + myConf.ShadowStyle];
		}
	}

	/// <summary>
	/// This is the reverse of init: it writes the transform back into myData before serializing.
	/// </summary>
	public void SaveData()
	{
		myData.Position = transform.position;
		myData.Rotation = transform.rotation.eulerAngles;
		myData.Scale = transform.localScale;
	}

    public virtual void Serialize(DataStream writer)
    {
        writer.WriteSInt32((int)myData.objID);

        myData.Serialize(writer);
    }

    public virtual void Deserialize(DataStream reader)
    {
		myData.Deserialize(reader);
    }
	#endregion


	#region //对象操作
	public virtual void MapObjUpdate() { }

	public virtual bool MoveByDirection(GameDir dir, int force)
	{
		return this.Move(dir, force);
	}
	
	/// <summary>
	/// One grid step in the given direction. If the step is blocked, the object nudges 0.3 of a
	/// step toward the target and tweens back. If it is clear, it tweens to the next cell, sends a
	/// move event and carries along any riders. It returns whether the step went ahead.
	/// </summary>
	public virtual bool Move(GameDir dir, int force)
	{
		MoveTo.StopAllMove(transform);
		moveDir = dir;
		
		// Snapping the start to the grid keeps oldPosition on a cell even if a tween was stopped
		// midway.
		oldPosition = GameCommon.PointToPoint(transform.position);
		
		PlayerAction(Role_Act.Run);
		
		//碰撞检测
		if (!IsCanMove(dir, force)) {
			// The bump goes 0.3 of a step toward the blocked cell, and RePosition then returns the
			// object to oldPosition.
			Vector3 disPositon = oldPosition + GameCommon.GetMovePosByDir(dir) * 0.3f;
			MoveTo mt1 = MoveTo.Move(this, moveSpeed, oldPosition, disPositon);
			mt1.SetMoveFinishedDelegate(RePosition);

			if (this == GamePlayManager.GetInstance().m_levelManager.GetHero()) {
				AudioManager.Instance.Play("object_impact");
			}
			return false;
		}


		targetPosition = GameCommon.PointToPoint(transform.position + GameCommon.GetMovePosByDir(dir));

		MoveTo mt = MoveTo.Move(this, moveSpeed, transform.position, targetPosition);
		mt.SetMoveFinishedDelegate(MoveFinished);


		EventMapObjMove theEvent = new EventMapObjMove();
		theEvent.obj = this;
		theEvent.targetPos = targetPosition;
		theEvent.dir = dir;
		theEvent.Send();

		ismoving = true;

		
		// Riders are objects at this cell on a higher layer, up to the MapObject layer, with
		// positive quality. Ones already tweening are skipped.
		List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(transform.position);
		if (objList != null) {
			for (int i = 0; i < objList.Count; i++) {
				MapObjSingleManager obj = objList[i];
				
				if (obj.layerIndex <= this.layerIndex || obj.layerIndex > (int)enLogicLayer.MapObject || obj.myConf.quality <= 0) {
					continue;
				}
				
				if (MoveTo.IsMoving(obj.transform)) {
					continue;
				}
				
				objList[i].OnMoveStart_ByGround(moveDir);
			}
		}


		// Cell registration is only kept up to date during play.
		if (GamePlayManager.isInGame) {
			RegisterNextMapObjDic();
		}


		object_audio.PlayAudio(myConf.GetId(), AudioType.move);

		return true;
	}


	/// <summary>
	/// The object is being carried by what it stands on. It only takes on the direction and
	/// registers the next cell, without a tween of its own.
	/// </summary>
	public virtual void OnMoveStart_ByGround(GameDir dir)
	{
		moveDir = dir;

		if (GamePlayManager.isInGame) {
			RegisterNextMapObjDic();
		}
	}

	/// <summary>
	/// Force is a budget used up by each same-layer object in the target cell. For example, with
	/// force 3 and qualities 1 then 2, the first object is pushed with 2 and the second with 0. A
	/// third object of quality 1 would then return false. AfterMoveCollision is called before the
	/// quality check, so quality-0 objects are notified but never block or use up force.
	/// </summary>
	public virtual bool IsCanMove(GameDir dir, int force)
	{

		Vector3 eventpoint = GameCommon.PointToPoint(transform.position + GameCommon.GetMovePosByDir(dir));


		List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(eventpoint);

		bool ismove = true;
		
		for (int i = 0; i < objList.Count; i++) {
			BaseMapObject obj = objList[i];
			
			// Matching OnlySceneId means the object is this one.
			if (obj.layerIndex != this.layerIndex || obj.myData.OnlySceneId == myData.OnlySceneId) {
				continue;
			}
			
			obj.AfterMoveCollision(this);
			
			if (obj.myConf.quality == 0) {
				continue;
			}
			
			if (force < obj.myConf.quality) {
				return false;
			}
			
			force -= obj.myConf.quality;
			
			// Pushed objects tween at the pusher's speed, and the push recurses through
			// MoveByDirection.
			obj.moveSpeed = moveSpeed;

			ismove &= obj.MoveByDirection(dir, force);
		}

		return ismove;
	}

	/// <summary>
	/// Places movable higher-layer riders at this object's position, skipping any that are still
	/// tweening.
	/// </summary>
	public void MoveUpObj()
	{
		List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(transform.position);
		if (objList != null) {
			for (int i = 0; i < objList.Count; i++) {
				MapObjSingleManager obj = objList[i];
				
				if (obj.layerIndex <= this.layerIndex || obj.layerIndex > (int)enLogicLayer.MapObject || obj.myConf.quality <= 0) {
					continue;
				}
				
				if (MoveTo.IsMoving(obj.transform)) {
					continue;
				}
				
				obj.transform.position = transform.position;
				
				if (Vector3.Distance(transform.position, obj.transform.position) < 0.5f) {
					obj.transform.position = transform.position;
				} else {
					obj.transform.position = transform.position + (transform.position - obj.transform.position) * 0.5f;
				}
			}
		}
	}

	/// <summary>
	/// Takes the object out of its prior-cell registration, tweens it back to oldPosition and
	/// registers it again at its current cell.
	/// </summary>
	public void RePosition()
	{
		MoveTo.StopAllMove(transform);
		RemovePriorMapObjDic();

		MoveTo mt = MoveTo.Move(this, moveSpeed, transform.position, oldPosition);
		mt.SetMoveFinishedDelegate(MoveFinished);

		RegisterMapObjDic();
	}

	public virtual void PlayerAction(Role_Act act)
	{
		m_AnimatorManager.Play(act, moveDir);
	}

	public float PlayerActionByTag(AnimatorTag tag)
	{
		return m_AnimatorManager.Play(tag);
	}



	/// <summary>
	/// Called when the tween ends. The object snaps back to idle and lets each other object at this
	/// cell react through Collision. If any of them is moving, the object takes that direction and
	/// starts riding. Finally it reports to the move manager.
	/// </summary>
	public virtual void MoveFinished()
	{
		GameCommon.SetObjOrder(this);


		ismoving = false;
		PlayerAction(Role_Act.Idle);

		List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList(transform.position);

		// fall becomes true when any object here returns true from Collision, which means
		// something at this cell holds this object up.
		bool fall = false;
		bool ismove = false;
		GameDir dir = moveDir;

		for (int i = 0; i < objList.Count; i++) {
			if (objList[i].myData.OnlySceneId == myData.OnlySceneId) {
				continue;
			}

			fall |= objList[i].Collision(this);
			ismove |= objList[i].ismoving;
			if (objList[i].ismoving) {
				dir = objList[i].moveDir;
			}
		}
		moveDir = dir;

		// If nothing holds the object up, it sinks to layer 1. Objects whose islevitate is not 1
		// also die.
		if (!fall) {
			DownLayer();

			if (myConf.islevitate != 1) {
				Die();
			}
		}

		if (GamePlayManager.isInGame) {
			RemovePriorMapObjDic();
		}

		if (ismove) {
			OnMoveStart_ByGround(moveDir);
		}


		if (moveManager != null) {
			moveManager.MoveFinished();
		}
	}
	#endregion


	/// <summary>
	/// Layer 1 is the lowest, so the call returns at once there. Otherwise the sprite sinks by half
	/// a grid minus 0.15, and either a sink effect plays (islevitate 0) or floating water effects
	/// are attached.
	/// </summary>
	public virtual void DownLayer()
	{
		if (layerIndex == 1) {
			return;
		}
		layerIndex = 1;

		dieActionTime = 0.2f;

		Vector3 pos = new Vector3(0, -(GameCommon.PerGridLength / 2 - 0.15f));

		MoveTo mt = MoveTo.Move(sprite.transform, 0.02f, sprite.transform.position, sprite.transform.position + pos);
		if (staticsprite != null) {
			MoveTo mt2 = MoveTo.Move(staticsprite.transform, 0.02f, sprite.transform.position, sprite.transform.position + pos);
		}

		GameCommon.SetObjOrder(this);

		if (myConf.islevitate == 0) {
			GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_water_in);
		} else {
			GameEffectSingleManager mre = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_water_on);
			mre.transform.SetParent(transform);
			mre.transform.localPosition = Vector2.zero + Vector2.down * GameCommon.PerGridLength * 0.2f;

			mre = GameEffectController.CreateEffectById(GameEffectController.Tag.WaterAniEffect);
			mre.transform.SetParent(transform);
			mre.transform.localPosition = Vector2.zero + Vector2.down * GameCommon.PerGridLength * 0.2f;
			mre.SetOrder(sprite.sortingOrder);
			mre.Play();
		}
	}

	#region //碰撞
	public virtual bool AfterMoveCollision(BaseMapObject obj)
	{
		return false;
	}

	/// <summary>
	/// 对象间碰撞后需要做的处理
	/// </summary>
	/// <returns><c>true</c>, if is set obj was collisioned, <c>false</c> otherwise.</returns>
	/// <param name="obj">Obj.</param>
	public virtual bool Collision(BaseMapObject obj)
	{

		if (!state) {
			return false;
		}

		GameAttackProperty atkp = (GameAttackProperty)myConf.fightType;
		if (atkp != GameAttackProperty.common) {
			Attack(obj, atkp);
		}
		
		return myConf.islevitate == 1;
	}


	#region //碰撞方式

	public virtual bool Attack(BaseMapObject target, GameAttackProperty property)
	{
		return target.GetAttack(this, property);
	}

	public virtual void ChangeState(BaseMapObject obj)
	{
		this.state = !this.state;

		if (state) {
			if (moveManager != null) {
				moveManager.StartMove();
			}
		} else {
			if (moveManager != null) {
				moveManager.StopMove();
			}
		}

		object_audio.PlayAudio(myConf.GetId(), AudioType.changestate);
	}

	/// <summary>
	/// Fire and poison add a GameAttackDelay (1 s). Bomb and iron add a GameAttackRight (0.1 s).
	/// Any other property adds nothing and returns false.
	/// </summary>
	public virtual bool GetAttack(BaseMapObject source, GameAttackProperty property)
	{
		if (!GameCommon.IsCanHurtProperty(this, property)) {
			return false;
		}

		if (this == null) {
			return false;
		}

		GameAttack ga = null;
		if (property == GameAttackProperty.fire || property == GameAttackProperty.poison) {
			ga = gameObject.AddComponent<GameAttackDelay>();
		} else if (property == GameAttackProperty.bomb || property == GameAttackProperty.iron) {
			ga = gameObject.AddComponent<GameAttackRight>();
		}

		if (ga == null) {
			return false;
		}
		ga.Init(property, source, this);
		return true;
	}

	/// <summary>
	/// The property is checked again when the hit lands, because it was first checked when the
	/// attack was created.
	/// </summary>
	public virtual void Hurt(GameAttack ga)
	{
		if (!GameCommon.IsCanHurtProperty(this, ga.GetProperty())) {
			return;
		}
		Die();
	}
	#endregion



	/// <summary>
	/// Invoke looks up DelSelf by its name, so renaming that method breaks this call.
	/// </summary>
	public virtual void PlayerDie()
	{
		Invoke("DelSelf", dieActionTime);
	}

	public virtual void DelSelf()
	{
        Destroy(gameObject);
	}

	/// <summary>
	/// The object is marked off, its movement is stopped and it is handed to the level manager.
	/// During play it is also removed from both its current and prior cell registrations.
	/// </summary>
	public virtual void Die()
	{
		state = false;

		if (moveManager != null) {
			moveManager.StopMove();
			MoveTo.StopAllMove(transform);
		}

		GamePlayManager.GetInstance().m_levelManager.DestoryObj(this);

		if (GamePlayManager.isInGame) {
			RemoveMapObjDic();
			RemovePriorMapObjDic();
		}

		object_audio.PlayAudio(myConf.GetId(), AudioType.die);
	}
	#endregion


	#region //对象显示
	/// <summary>
	/// The shadow sorts as if it were one layer lower. The static sprite matches the main sprite,
	/// and the chip effect draws one step above it.
	/// </summary>
	public virtual void SetChildrenOrder()
	{
		if (shadow != null) {
			shadow.sortingOrder = GameCommon.GetObjDefaultOrder(layerIndex - 1, transform.position.y);
		}
		if (staticsprite != null) {
			staticsprite.sortingOrder = sprite.sortingOrder;
		}
		if (m_chipEffect != null) {
			m_chipEffect.SetOrder(sprite.sortingOrder + 1);
		}
	}

	/// <summary>
	/// Colours the main sprite and the static sprite with GameCommon's colour for the tag, skipping
	/// any renderer that is missing.
	/// </summary>
	public virtual void SetChildrenColor(ColorTag tag)
	{
		if (tag == ColorTag.Common) {
            if (sprite != null) {
                sprite.color = GameCommon.GetColor(tag);
            }
            if (staticsprite != null) {
                staticsprite.color = GameCommon.GetColor(tag);
            }
        } else if (GetComponent<MapObjSingleManager>().Drop != null && GetComponent<MapObjSingleManager>().Drop != string.Empty && tag == ColorTag.Common) {
            if (sprite != null)
            {
                sprite.color = GameCommon.GetColor(ColorTag.Blue);
            }
            if (staticsprite != null)
            {
                staticsprite.color = GameCommon.GetColor(ColorTag.Blue);
            }
        } else {
            if (sprite != null) {
                sprite.color = GameCommon.GetColor(tag);
            }
            if (staticsprite != null) {
                staticsprite.color = GameCommon.GetColor(tag);
            }
        }
		
	}
	#endregion


	#region //控制器设置
	public virtual void ChangeEnable(bool t)
	{
	}
	#endregion



    #region//MapObjDictionary 对象金
    /// <summary>
    /// The base versions do nothing and return false. Subclasses that track cell occupancy override
    /// them.
    /// </summary>
    public virtual bool RegisterMapObjDic()
    {
        return false;
    }

    public virtual bool RegisterNextMapObjDic()
    {
        return false;
    }

    public virtual bool RemoveMapObjDic()
    {
        return false;
    }

    public virtual bool RemovePriorMapObjDic()
    {
        return false;
    }
    #endregion
}
