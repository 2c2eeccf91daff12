/*
 * Drives the turret's trigger-based Animator by AnimatorTag_009. Init finds the Animator on the
 * Model child, builds a Resources path from the config id and records each tag's clip length in
 * its own field through SetFloat; GetFloat reads those fields back. Play(AnimatorTag_009) acts
 * only for tags with a recorded length: it clears every trigger and sets the one named after the
 * tag. PlayDefault picks the idle tag that matches the object's Zaxis facing.
 */
using System;
using UnityEngine;

	/// <summary>
	/// Member names serve as both clip file names and Animator trigger names. The turret adds
	/// offsets to UpToLeft, UpToRight and Fire_Down, so the order of these members matters.
	/// </summary>
	public enum AnimatorTag_009
	{
		State_1 = 0,
		State_1_Up,
		State_1_Down,
		State_1_Right,
		State_1_Left,

		UpToLeft,
		UpToRight,
		DownToLeft,
		DownToRight,
		LeftToDown,
		LeftToUp,
		RightToDown,
		RightToUp,


		Fire_Down,
		Fire_Left,
		Fire_Right,
		Fire_Up
	}

	public class GameMapObj_AniamtorFor009SingleManager :GameMapObj_AnimatorManager
	{
		/// <summary>
		/// Clip lengths in seconds, one per tag. A value of 0 means no clip was found, which makes
		/// Play skip that tag.
		/// </summary>
		public float AniT9_State_1 = 0.0f;
		public float AniT_State_1_Up = 0.0f;
		public float AniT_State_1_Down = 0.0f;
		public float AniT_State_1_Right = 0.0f;
		public float AniT_State_1_Left = 0.0f;
		public float AniT_UpToLeft = 0.0f;
		public float AniT_UpToRight = 0.0f;
		public float AniT_DownToLeft = 0.0f;
		public float AniT_DownToRight = 0.0f;
		public float AniT_LeftToDown = 0.0f;
		public float AniT_LeftToUp = 0.0f;
		public float AniT_RightToDown = 0.0f;
		public float AniT_RightToUp = 0.0f;
		public float AniT_Fire_Down = 0.0f;
		public float AniT_Fire_Left = 0.0f;
		public float AniT_Fire_Right = 0.0f;
		public float AniT_Fire_Up = 0.0f;

		public override void Init(BaseMapObject manager)
	    {
			// The Animator is looked up only when not already set. Without one, Init returns
			// before m_Manager and Path are set, so PlayDefault later does nothing.
			if (m_Animator == null)
			{
				m_Animator = manager.transform.Find("Model").GetComponent<Animator>();
				if (m_Animator == null)
					return ;
			}
			
			m_Manager = manager;
			State = 1;
			// If GetId returned 9, clips would load from Prefabs/MapObjSecond/9/ followed by the
			// tag name, such as Fire_Down.
			Path = "Prefabs/MapObjSecond/" + m_Manager.myConf.GetId() + "/";
			GetAnimationTime();
		}

		public override void GetAnimationTime()
		{
			foreach (AnimatorTag_009 tag in Enum.GetValues(typeof(AnimatorTag_009)))
			{
				AnimationClip x = Resources.Load<AnimationClip>(Path+tag.ToString());
				// A missing clip loads as null and leaves that tag's field unchanged.
				if (x != null)
				{
					SetFloat (tag, x.length);
				}
			}
		}

		public override float Play(AnimatorTag tag)
		{
			return 0.0f;
		}

		public void SetFloat(AnimatorTag_009 tag,float time)
		{
			switch (tag) 
			{
				case AnimatorTag_009.State_1:
					AniT9_State_1 =time;
					break;
				case AnimatorTag_009.State_1_Up:
					AniT_State_1_Up =time;
					break;
				case AnimatorTag_009.State_1_Down:
					AniT_State_1_Down =time;
					break;
				case AnimatorTag_009.State_1_Right:
					AniT_State_1_Right =time;
					break;
				case AnimatorTag_009.State_1_Left:
					AniT_State_1_Left =time;
					break;
				case AnimatorTag_009.UpToLeft:
					AniT_UpToLeft =time;
					break;
				case AnimatorTag_009.UpToRight:
					AniT_UpToRight =time;
					break;
				case AnimatorTag_009.DownToLeft:
					AniT_DownToLeft =time;
					break;
				case AnimatorTag_009.DownToRight:
					AniT_DownToRight =time;
					break;
				case AnimatorTag_009.LeftToDown:
					AniT_LeftToDown =time;
					break;
				case AnimatorTag_009.LeftToUp:
					AniT_LeftToUp =time;
					break;
				case AnimatorTag_009.RightToDown:
					AniT_RightToDown =time;
					break;
				case AnimatorTag_009.RightToUp:
					AniT_RightToUp =time;
					break;
				case AnimatorTag_009.Fire_Down:
					AniT_Fire_Down =time;
					break;
				case AnimatorTag_009.Fire_Left:
					AniT_Fire_Left =time;
					break;
				case AnimatorTag_009.Fire_Right:
					AniT_Fire_Right =time;
					break;
				case AnimatorTag_009.Fire_Up:
					AniT_Fire_Up =time;
					break;		
				default:
					break;
				}
		}

		public float GetFloat(AnimatorTag_009 tag)
		{
			switch (tag) 
			{
			case AnimatorTag_009.State_1:
				return AniT9_State_1;
			case AnimatorTag_009.State_1_Up:
				return AniT_State_1_Up;
			case AnimatorTag_009.State_1_Down:
				return AniT_State_1_Down;
			case AnimatorTag_009.State_1_Right:
				return AniT_State_1_Right;
			case AnimatorTag_009.State_1_Left:
				return AniT_State_1_Left;
			case AnimatorTag_009.UpToLeft:
				return AniT_UpToLeft;
			case AnimatorTag_009.UpToRight:
				return AniT_UpToRight;
			case AnimatorTag_009.DownToLeft:
				return AniT_DownToLeft;
			case AnimatorTag_009.DownToRight:
				return AniT_DownToRight;
			case AnimatorTag_009.LeftToDown:
				return AniT_LeftToDown;
			case AnimatorTag_009.LeftToUp:
				return AniT_LeftToUp;
			case AnimatorTag_009.RightToDown:
				return AniT_RightToDown;
			case AnimatorTag_009.RightToUp:
				return AniT_RightToUp;
			case AnimatorTag_009.Fire_Down:
				return AniT_Fire_Down;
			case AnimatorTag_009.Fire_Left:
				return AniT_Fire_Left;
			case AnimatorTag_009.Fire_Right:
				return AniT_Fire_Right;
			case AnimatorTag_009.Fire_Up:
				return AniT_Fire_Up; 
			default:
				return 0.0f;
			}
		}

		public float Play(AnimatorTag_009 tag)
		{
			// A zero length means no clip was found for the tag, so nothing is triggered and 0 is
			// returned.
			if (GetFloat(tag)==0.0f)
				return 0.0f;
			// Resetting every tag's trigger first keeps an earlier, unconsumed trigger from firing
			// after the new one.
			foreach (AnimatorTag_009 des in Enum.GetValues(typeof(AnimatorTag_009))) {
				m_Animator.ResetTrigger(des.ToString());
			}
			m_Animator.SetTrigger(tag.ToString());
			return  GetFloat(tag);
		}
    

		public override void PlayDefault()
		{
			if (m_Manager == null)
				return;
		// Facing is read from the MapObjSingleManager on the same object.
		GameDir dir = GameCommon.EularToDir(m_Manager.GetComponent<MapObjSingleManager>().Zaxis);
			switch (dir) {
			case GameDir.Up:
				Play (AnimatorTag_009.State_1_Up);
				break;
			case GameDir.Right:
				Play (AnimatorTag_009.State_1_Right);
				break;
			case GameDir.Down:
				Play (AnimatorTag_009.State_1_Down);
				break;
			case GameDir.Left:
				Play (AnimatorTag_009.State_1_Left);
				break;
			default:
				Play (AnimatorTag_009.State_1);
				break;
			}
		}

	}
