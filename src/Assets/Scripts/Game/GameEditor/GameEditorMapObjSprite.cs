/*
 * Shows one map object as a selectable entry in the game editor's palette. Init finds the child
 * images by name, places the entry at a horizontal offset, sets its name and sprite, and then sets
 * its lock state with LockShield. A press selects the entry through the editor's UI world only
 * while touch is enabled; a press on a disabled entry lets the following click offer to buy its
 * level item. TouchEnable_true and TouchEnable_false switch the mask, the lock icon and
 * m_TouchEnable together, using the owned count in ZENDENOR.RoleData.itemDict and the item's
 * price.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class GameEditorMapObjSprite : BaseUnityObject, IPointerDownHandler, IPointerClickHandler
{
	public MapObjectConf m_Obj;

	private Text m_Name;

	protected Image m_Bg;

	private Image m_Bg_;

	private Image m_Sprite;

	private Image m_Mask;

	private Image m_LockSprite;

	/// <summary>
	/// Both toggles return early when already in the requested state, so Init sets this to true
	/// first to let LockShield's call to TouchEnable_false take effect.
	/// </summary>
	private bool m_TouchEnable;

	/// <summary>
	/// Set by a press on a disabled entry and cleared at the end of every click, so the purchase
	/// prompt can follow only a press that began while touch was disabled.
	/// </summary>
	private bool OnTouchFalseTouch;

	/// <summary>
	/// True when the item is owned or its price is below zero, and after a successful purchase; it
	/// stops the prompt from reappearing.
	/// </summary>
	private bool UnLock;

	/// <summary>
	/// i becomes the x of anchoredPosition. The child lookups must run before SetSelect and
	/// LockShield, which use those images.
	/// </summary>
	public GameEditorMapObjSprite Init(Transform parent, MapObjectConf obj, float i)
	{
		this.m_TouchEnable = true;
		this.m_Name = base.transform.Find("Name").Find("Text").GetComponent<Text>();
		this.m_Bg = base.transform.Find("Bg").GetComponent<Image>();
		this.m_Bg_ = base.transform.Find("Bg_").GetComponent<Image>();
		this.m_Sprite = base.transform.Find("Sprite").GetComponent<Image>();
		this.m_Mask = base.transform.Find("Mask").GetComponent<Image>();
		this.m_LockSprite = base.transform.Find("LockSprite").GetComponent<Image>();
		this.m_LockSprite.gameObject.SetActive(false);
		this.SetSelect(false);
		this.m_Obj = obj;
		base.transform.SetParent(parent, false);
		base.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(i, 0f);
		this.m_Name.text = GameStringManager.GetString(this.m_Obj.objid);
		// The texture is loaded only to test that it exists; the sprite itself comes from
		// Id_SpriteDic, which must then hold this id.
		Texture2D texture2D = Resources.Load<Texture2D>("Prefabs/MapObjSprite/U_" + this.m_Obj.GetId());
		if (texture2D != null)
		{
			this.m_Sprite.sprite = GameEditorManager.GetInstance().m_UIWorld.Id_SpriteDic[this.m_Obj.GetId()];
		}
		if (this.m_Obj.GetId() == "Prop_022")
		{
			GameEditorManager.GetInstance().m_GoldSprite = this;
		}
		this.m_Mask.enabled = false;
		this.TestShield(this.m_Obj.GetId());
		this.LockShield(this.m_Obj.GetId());
		return this;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (this.m_TouchEnable)
		{
			GameEditorManager.GetInstance().m_UIWorld.SetSelect(this);
		}
		else
		{
			this.OnTouchFalseTouch = true;
		}
		// Runs on every press, whether or not the entry was selectable.
		GameEditorManager.GetInstance().m_UIWorld.SetDragin();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (this.OnTouchFalseTouch && !this.UnLock && NetConfigManager.levelitemManager.m_ItemDic.ContainsKey(this.m_Obj.GetId()))
		{
			// The world stays disabled while the prompt is open; TriggerFui is passed for cancel
			// and close, and is also called on a failed purchase or from the success tip.
			GameEditorManager.GetInstance().m_UIWorld.Enable = false;
			Config_levelitem config_ = NetConfigManager.levelitemManager.m_ItemDic[this.m_Obj.GetId()];
			ConfigItemIndex configItemIndex = GameGetDataManager.GetInstance().GetConfigItemIndex(config_.unlock_res + string.Empty);
			Debug.Log(string.Format("notice_81", this.m_Obj.name, "\n<img src='ui://Z_flag_tx/" + configItemIndex.Icon + "'/>X" + config_.unlock_count));
			FuiController.TipsPop("title_1", string.Format(GameStringManager.GetString("notice_81"), GameStringManager.GetString(this.m_Obj.objid), "\n<img src='ui://Z_flag_tx/" + configItemIndex.Icon + "'/>x" + config_.unlock_count), "button_96", "button_74", delegate
			{
				GameGetDataManager.GetInstance().BuyLevelItem(config_.levelitem_id, delegate(bool b)
				{
					if (b)
					{
						GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Unlock_Goods, config_.levelitem_id, 0, "0");
						// Invoke calls the method by its name after 0.2 seconds, so renaming
						// InvokeTips silently breaks the success tip.
						base.Invoke("InvokeTips", 0.2f);
						this.TouchEnable_true();
						this.UnLock = true;
					}
					else
					{
						GameEditorManager.GetInstance().m_UIWorld.TriggerFui();
					}
				});
			}, new CallBack_0(GameEditorManager.GetInstance().m_UIWorld.TriggerFui), new CallBack_0(GameEditorManager.GetInstance().m_UIWorld.TriggerFui));
		}
		this.OnTouchFalseTouch = false;
	}

	private void InvokeTips()
	{
		FuiController.TipsPop("notice_82", new CallBack_0(GameEditorManager.GetInstance().m_UIWorld.TriggerFui), new CallBack_0(GameEditorManager.GetInstance().m_UIWorld.TriggerFui));
	}

	public void SetSelect(bool select)
	{
		if (!select)
		{
			this.m_Bg_.enabled = false;
		}
		else if (select)
		{
			this.m_Bg_.enabled = true;
		}
	}

	/// <summary>
	/// true enables touch and false disables it, each through the matching toggle.
	/// </summary>
	public void SetCount(bool enable)
	{
		if (enable)
		{
			this.TouchEnable_true();
		}
		else
		{
			this.TouchEnable_false();
		}
	}

	private void TouchEnable_true()
	{
		if (this.m_TouchEnable)
		{
			return;
		}
		bool flag = false;
		string empty = string.Empty;
		if (NetConfigManager.levelitemManager.m_ItemDic.ContainsKey(this.m_Obj.GetId()))
		{
			empty = NetConfigManager.levelitemManager.m_ItemDic[this.m_Obj.GetId()].levelitem_id + string.Empty;
		}
		flag = ZENDENOR.RoleData.itemDict.ContainsKey(empty);
		Debug.Log(flag);
		if (flag)
		{
			flag = (ZENDENOR.RoleData.itemDict[empty].v > 0);
			foreach (System.Collections.Generic.KeyValuePair<string, ZENDENOR.Status> current in ZENDENOR.RoleData.itemDict)
			{
				Debug.Log(current.Key + "_" + current.Value);
			}
		}
		Debug.Log(flag + "_" + (NetConfigManager.levelitemManager.GetPriceForGameID(this.m_Obj.GetId()) <= 0));
		// The lock icon is hidden only when the owned count is above zero or the price is at most
		// zero. For example, with price 100 and count 0 the icon stays, even though the mask is
		// removed and touch is enabled.
		if (flag || NetConfigManager.levelitemManager.GetPriceForGameID(this.m_Obj.GetId()) <= 0)
		{
			this.m_LockSprite.gameObject.SetActive(false);
		}
		this.m_Mask.enabled = false;
		this.m_TouchEnable = true;
	}

	private void TouchEnable_false()
	{
		if (!this.m_TouchEnable)
		{
			return;
		}
		bool flag = false;
		string empty = string.Empty;
		if (NetConfigManager.levelitemManager.m_ItemDic.ContainsKey(this.m_Obj.GetId()))
		{
			empty = NetConfigManager.levelitemManager.m_ItemDic[this.m_Obj.GetId()].levelitem_id + string.Empty;
		}
		flag = ZENDENOR.RoleData.itemDict.ContainsKey(empty);
		if (flag)
		{
			flag = (ZENDENOR.RoleData.itemDict[empty].v > 0);
		}
		// The lock icon appears only for an item that is not owned and has a price above zero; the
		// mask is applied in every case.
		if (!flag && NetConfigManager.levelitemManager.GetPriceForGameID(this.m_Obj.GetId()) > 0)
		{
			this.m_LockSprite.gameObject.SetActive(true);
		}
		this.m_Mask.enabled = true;
		this.m_TouchEnable = false;
	}

	private void TestShield(string name)
	{
	}

	private void LockShield(string name)
	{
		bool flag = false;
		string empty = string.Empty;
		if (NetConfigManager.levelitemManager.m_ItemDic.ContainsKey(this.m_Obj.GetId()))
		{
			empty = NetConfigManager.levelitemManager.m_ItemDic[this.m_Obj.GetId()].levelitem_id + string.Empty;
		}
		flag = ZENDENOR.RoleData.itemDict.ContainsKey(empty);
		if (flag)
		{
			flag = (ZENDENOR.RoleData.itemDict[empty].v > 0);
		}
		// With price 0 and count 0 this takes the else branch: touch is disabled and the mask
		// applied, but the lock icon stays hidden because the price is not above zero.
		if (flag || NetConfigManager.levelitemManager.GetPriceForGameID(name) < 0)
		{
			this.UnLock = true;
		}
		else
		{
			this.TouchEnable_false();
			this.UnLock = false;
		}
	}
}
