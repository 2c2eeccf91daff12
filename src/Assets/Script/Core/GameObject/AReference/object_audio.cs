/// <summary>
/// 地图物体的动作音效
/// </summary>
public enum AudioType
{
	show,
	move,
	changestate,
	die,
	collision
}

public class object_audio
{
	/// <summary>
	/// 播放物体 id 在 type 动作时的音效 (如 Prop_019_collision)
	/// </summary>
	public static void PlayAudio(string id, AudioType type)
	{
		// The clip key is id + "_" + the enum name, for example Prop_019_move.
		AudioManager.Instance.Play(id + "_" + type);
	}
}
