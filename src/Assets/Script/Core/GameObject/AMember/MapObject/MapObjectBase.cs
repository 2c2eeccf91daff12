/*
 * A component that is added to a target to deal a hit after a delay. Init records the property,
 * source and target, then sets the delay. Update accumulates time and, once the delay is reached,
 * calls target.Hurt, then removes the component after the last hit. The subclasses differ only in
 * their delay.
 */
using UnityEngine;

public class GameAttack : BaseUnityObject {

	protected GameAttackProperty property;
	protected BaseMapObject source;
	protected BaseMapObject target;

	protected float delayTime;
	protected float timeCount;
	protected int atkCount = 1;

	public GameAttack()
	{

	}

	public void Init(GameAttackProperty property, BaseMapObject source, BaseMapObject target)
	{
		this.property = property;
		this.source = source;
		this.target = target;

		// SetTime is virtual, so subclasses set their own delay before timing starts.
		SetTime();

		if (this.property == GameAttackProperty.fire) {
			GameEffectSingleManager ge = GameEffectController.CreateEffectById(target, GameEffectController.Tag.effect_Fire_01);
			ge.transform.SetParent(target.transform);
			Destroy(ge, 2f);
			target.m_AnimatorManager.Play(AnimatorTag.Burn);
		}
	}

	protected virtual void SetTime()
	{
		delayTime = 0.1f;
	}

	void Update()
	{
		// atkCount starts at 1. Attack runs once and then removes the component, so the timer does
		// not fire again.
		if (atkCount < 0) {
			return;
		}

		timeCount += Time.deltaTime;
		if (delayTime <= timeCount) {
			Attack();
		}
	}

	void Attack()
	{
		atkCount--;
		target.Hurt(this);
		if (atkCount <= 0) {
			Destroy(this);
		}
	}

	public GameAttackProperty GetProperty()
	{
		return property;
	}
	public BaseMapObject GetSource()
	{
		return source;
	}
	public BaseMapObject GetTarget()
	{
		return target;
	}
}

public class GameAttackDelay : GameAttack {

	public GameAttackDelay()
	{

	}

	/// <summary>
	/// The delayed variant waits 1 second instead of the base 0.1 seconds. GameAttackRight keeps
	/// the base 0.1 seconds.
	/// </summary>
	protected override void SetTime()
	{
		delayTime = 1;
	}
}

public class GameAttackRight : GameAttack {

}
