/*
 * Runs a rotating turret that swaps its animator for the 009 manager and alternates two phases in
 * MapObjUpdate, each 1/Speed seconds long. Entering the fire phase plays the Fire tag for the
 * current facing; 0.4/Speed s later it spawns a Prop_026 sent that way. Entering the rotate phase
 * turns it a quarter step if state or tempstate is set. ChangeState rotates at once during the
 * rotate phase and otherwise sets tempstate so the turn happens at the next switch.
 */
using UnityEngine;


public class GameMapObj_9_SingleManager : MapObjSingleManager {
	private enum enMyState
	{	
		enFire,		
		enRotate
	}

	int selfDir;
	/// <summary>
	/// Starts at 100, so for any Speed of at least 0.01 the first update enters the fire phase at
	/// once.
	/// </summary>
	float timeCount = 100.0f;
	enMyState actionState = enMyState.enRotate;
	GameMapObj_AniamtorFor009SingleManager _AnimatorManager;
	bool tempstate = false;

    public override void init()
    {
		base.init();
		
        Destroy(m_AnimatorManager);
        _AnimatorManager = gameObject.AddComponent<GameMapObj_AniamtorFor009SingleManager>();
        _AnimatorManager.Init(this);
        m_AnimatorManager = _AnimatorManager;

		GameDir enDir = GameCommon.EularToDir(Zaxis);
        selfDir = (int)enDir;

		if (GamePlayManager.isInGame) 
		{
			// In game, Direction becomes the turning step: 0 gives +1 and any other value gives
			// −1.
			if (Direction == 0)
				Direction = 1;
			else
				Direction = -1;
		}
		_AnimatorManager.Play (AnimatorTag_009.Fire_Down + selfDir);
    }

	public override void ChangeState (BaseMapObject obj)
	{
		base.ChangeState(obj);
		if (state && actionState == enMyState.enRotate) {
			timeCount = 0.0f;
			actionState = enMyState.enRotate;
			Rotation ();
		} else if (state && actionState == enMyState.enFire) {
			tempstate = true;
		}
	}

	public override void MapObjUpdate ()
	{
		timeCount += Time.deltaTime;
		if (actionState == enMyState.enRotate) {
			if (timeCount >= 1 / Speed) {
				timeCount = 0.0f;
				actionState = enMyState.enFire;
				_AnimatorManager.Play (AnimatorTag_009.Fire_Down + selfDir);
				Invoke ("Fire", 0.4f / Speed);
			}
		} else {
			if (timeCount >= 1 / Speed) {
				timeCount = 0.0f;
				actionState = enMyState.enRotate;
				if (state || tempstate) {
					tempstate = false;
					Rotation ();
				}
			}
		}
	}

	void Fire ()
	{
		GameMapObj_26_SingleManager manager = (GameMapObj_26_SingleManager)GamePlayManager.GetInstance().m_levelManager.CreateObjById(enMSObjID.Prop_026);
		manager.SrateMove (this, (GameDir)selfDir, 5);
	}

	void Rotation ()
	{
		AnimatorTag_009 tag;
		if (Direction > 0)
			tag = AnimatorTag_009.UpToRight;
		else
			tag = AnimatorTag_009.UpToLeft;

		// Transition tags sit two per facing. For selfDir 1 turning with Direction 1, this gives
		// UpToRight (6) + 2 = DownToRight (8).
		AnimatorTag_009 nextTag = tag + selfDir * 2;
		_AnimatorManager.Play (nextTag);

		selfDir += Direction;
		// selfDir stays in 0..3, wrapping 3 + 1 to 0 and 0 − 1 to 3.
		if (selfDir < 0)
			selfDir = 3;
		else if (selfDir > 3)
			selfDir = 0;
	}
}
