// Stand-in for DragonBones' Unity armature component: records the animation played; with no frames, a counted play ends at once, a loop keeps playing.
using UnityEngine;

namespace DragonBones
{
	public class Animation
	{
		public string lastAnimationName { get; private set; }
		public bool isPlaying { get; private set; }
		public void Play(string animationName = null, int playTimes = -1) { lastAnimationName = animationName; isPlaying = playTimes <= 0; }
		public void Stop() => isPlaying = false;
	}

	public class UnityArmatureComponent : MonoBehaviour
	{
		[System.NonSerialized] public Animation animation = new Animation();
	}
}
