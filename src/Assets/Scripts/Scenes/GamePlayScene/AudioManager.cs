/*
 * Records the name of the current background track and of the last sound effect, and stores the
 * music and effect volumes in PlayerPrefs, which default to 100 when unset. No sound is played in
 * this code: the play and stop methods only update the two name fields. ButtonClick and ItemDown
 * are static shortcuts that reach the single shared instance.
 */
using UnityEngine;

/// <summary>
/// 声音管理: 背景音乐与音效 (声音文件为空占位), 音量存在 PlayerPrefs
/// </summary>
public class AudioManager
{
	static AudioManager instance;

	public static AudioManager Instance
	{
		get
		{
			// The instance is created on first access, so no set-up call is needed first.
			if (instance == null)
			{
				instance = new AudioManager();
			}
			return instance;
		}
	}

	/// <summary>正在播放的背景音乐</summary>
	public string m_BGName = string.Empty;
	/// <summary>最后播放的音效</summary>
	public string m_AudioName = string.Empty;

	public int MusicSize
	{
		get { return PlayerPrefs.GetInt("MusicSize", 100); }
		// Each set writes straight to PlayerPrefs under the key "MusicSize", and the getter reads
		// it back each time.
		set { PlayerPrefs.SetInt("MusicSize", value); }
	}

	public int AudioSize
	{
		get { return PlayerPrefs.GetInt("AudioSize", 100); }
		set { PlayerPrefs.SetInt("AudioSize", value); }
	}

	public void PlayBG(string name)
	{
		m_BGName = name;
	}

	public void StopBG()
	{
		m_BGName = string.Empty;
	}

	public void Play(string name, float volume = 1f)
	{
		// Only the name is stored; the volume argument is not read.
		m_AudioName = name;
	}

	public static void ButtonClick()
	{
		Instance.Play("button_click");
	}

	public static void ItemDown()
	{
		Instance.Play("item_down");
	}
}
