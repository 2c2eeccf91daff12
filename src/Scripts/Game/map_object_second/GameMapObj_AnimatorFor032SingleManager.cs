/*
 * Sets up a map object's Animator and sprite renderer for turn animations between four positions.
 * Each AnimatorTag_032 names a step from one position to a neighbour, in either direction.
 */
using System;
using UnityEngine;

public enum AnimatorTag_032
{
	TURN_1_TO_2 = 0,
	TURN_2_TO_1,
	TURN_2_TO_3,
	TURN_3_TO_2,
	TURN_3_TO_4,
	TURN_4_TO_3,
	TURN_4_TO_1,
	TURN_1_TO_4,
}

public class GameMapObj_AnimatorFor032SingleManager : GameMapObj_AnimatorManager
{
	public override void Init(BaseMapObject manager)
	{
		if (m_Animator == null)
		{
			m_Animator = manager.transform.Find ("Model").GetComponent<Animator>();
			m_Sprite = manager.transform.Find("Sprite").GetComponent<SpriteRenderer>();
			if (m_Animator == null)
				return ;
		}
		m_Manager = manager;
		State = 1;
		Path = "Prefabs/MapObjSecond/" + m_Manager.myConf.GetId() + "/";
		GetAnimationTime();
		GetAnimationSprite ();
	}

	public override void GetAnimationTime()
	{
		// Each tag name is tried as a clip under Path; tags without a clip are skipped.
		foreach (AnimatorTag_032 tag in Enum.GetValues(typeof(AnimatorTag_032)))
		{
			AnimationClip x = Resources.Load<AnimationClip>(Path+tag.ToString());
			if (x != null)
			{
				SetFloat (tag, x.length);
			}
		}
	}

	public void SetFloat(AnimatorTag_032 tag,float time)
	{

	}
}
