/// <summary>
/// 编辑器中英雄, 目标, 光盘的计数; 判断能否保存
/// </summary>
public class GameEditorCountManager
{
	public const int MaxGold = 3;

	/// <summary>
	/// Counts change only through the Register/Remove pairs and have no lower bound.
	/// </summary>
	int m_HeroCount;
	int m_TargetCount;
	int m_GoldCount;

	public void HeroCount_Register()
	{
		m_HeroCount++;
	}

	public void HeroCount_Remove()
	{
		m_HeroCount--;
	}

	public void TargetCount_Register()
	{
		m_TargetCount++;
	}

	public void TargetCount_Remove()
	{
		m_TargetCount--;
	}

	public void GoldCount_Register()
	{
		m_GoldCount++;
		SendMessage_Gold();
	}

	public void GoldCount_Remove()
	{
		m_GoldCount--;
		SendMessage_Gold();
	}

	/// <summary>
	/// 光盘满了物体栏里的光盘不能再拖
	/// </summary>
	public void SendMessage_Gold()
	{
		GameEditorMapObjSprite sprite = GameEditorManager.GetInstance().m_GoldSprite;
		if (sprite != null)
		{
			// Passes true while fewer than MaxGold are placed: with 2 placed it passes true, with
			// 3 it passes false.
			sprite.SetCount(m_GoldCount < MaxGold);
		}
	}

	/// <summary>
	/// 小于 0 可以保存, 否则为提示 notice_ 的编号
	/// </summary>
	public int GetSavePermit()
	{
		// Hero is checked before target, so two heroes and no target returns 2. The gold count
		// never blocks saving.
		if (m_HeroCount != 1)
		{
			return 2;
		}
		if (m_TargetCount != 1)
		{
			return 3;
		}
		return -1;
	}
}
