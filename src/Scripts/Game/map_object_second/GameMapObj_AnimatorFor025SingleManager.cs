/*
 * Lets a map object show either a still sprite or its Animator. Init takes the Animator from the
 * Model child and the SpriteRenderer from the Sprite child, then loads clip lengths and sprites
 * under the config-id path.
 */
using UnityEngine;

public class GameMapObj_AnimatorFor025SingleManager : GameMapObj_AnimatorManager
{
    public override void Init(BaseMapObject manager)
    {
		if (m_Animator == null)
		{
			Animator _Animator = manager.transform.Find ("Model").GetComponent<Animator>();
			// The sprite renderer is looked up only when the Animator was not yet set.
			m_Sprite = manager.transform.Find("Sprite").GetComponent<SpriteRenderer>();
			m_Animator = _Animator;
			if (m_Animator == null)
				return ;
		}
		m_Manager = manager;
		State = 1;
		Path = "Prefabs/MapObjSecond/" + m_Manager.myConf.GetId() + "/";
		GetAnimationTime();
		GetAnimationSprite ();
    }

	public override void Init(BaseMapObject manager, Animator animator, SpriteRenderer Sprite)
	{
		base.Init (manager, animator, Sprite);
	}

	public override float Play(AnimatorTag tag)
	{
		// The idle tags show m_Sprite_1 and switch the Animator off. Open and Close turn it back
		// on, fire their trigger and hide the sprite. Other tags change nothing, and 0 is always
		// returned.
		if (tag == AnimatorTag.State_1 || tag == AnimatorTag.State_1_1) {
			m_Sprite.sprite = m_Sprite_1;
			m_Sprite.gameObject.SetActive (true);
			m_Animator.enabled = false;
		} else if (tag == AnimatorTag.Open) {
			m_Animator.enabled = true;
			m_Animator.SetTrigger ("Open");
			m_Sprite.gameObject.SetActive (false);
		}
		else if (tag == AnimatorTag.Close) 
		{
			m_Animator.enabled = true;
			m_Animator.SetTrigger ("Close");
			m_Sprite.gameObject.SetActive (false);
		}
		return 0.0f;
	}

	public override void PlayDefault()
	{
		m_Sprite.sprite = m_Sprite_1;
		m_Sprite.gameObject.SetActive (true);
		m_Animator.enabled = false;
	}

} // class
