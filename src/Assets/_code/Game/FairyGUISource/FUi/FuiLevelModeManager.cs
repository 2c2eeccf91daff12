/*
 * Builds and wires the rows of the level ranking lists. The public InitSaveData_List_Rank_*
 * methods take a rank list from the local cache or from a download, pool one row per entry, and
 * record each row in a dictionary keyed by level id; that dictionary is also handed to
 * GameGetDataManager under a string tag. The static InitLevelData overloads fill each row's texts,
 * icons and button handlers, with InitLevelData_Evaluation driving the praise and trample buttons
 * and InitLevelData_Words the comment list. Clicking a row loads its comments once, tracked by the
 * "0"/"1" name of its m_2 panel. InitSaveData_List_Rank_Save_2_CallBack then plays transitions so
 * at most one row per tag stays open.
 */
using FairyGUI;
using ZENDENOR;
using Spy.Z_Ranking;
using Spy.Z_Task_Chit;
using UnityEngine;

	public partial class FuiLevelModeManager : FuiBaseSingleManager
	{
		#region Rank
		/// <summary>
		/// Fills one pooled rank row from a LevelRankData entry and registers it in dic under the
		/// parsed level id. The select tag names the selection slot that the open/close callback
		/// reads and writes.
		/// </summary>
		private void InitSaveData_List_Rank_Save_2(SUI_ranking_ban_paiming_all obj, LevelRankData data, int index, int singlecount, System.Collections.Generic.Dictionary<long, SUI_ranking_ban_paiming_all> dic, int style, string select)
		{
			// long.Parse throws on a non-numeric level_id before any part of the row is touched.
			long id = long.Parse( data.level_id );
			// The shared initializer resets the comment flag on m_2 to "0" and installs default
			// handlers. Several of them are replaced below, so this call must come first.
			InitLevelData(obj, true, data.level_id+"", index, style, data.creator_name, data.level_name, data.creator_lv + "", singlecount + "", data.creator_country, data.creator_head, data.creator_uid +"", data.praise_count, data.trample_count, false);
			// Clearing before InitLevelData_EnterMode matters: the enter-mode handler is added
			// first, so on click PlayEnter is already Rank when the download handler added further
			// down runs.
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.onClick.Clear();
			InitLevelData_EnterMode(obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan, enPlayEnter.Rank);
			// Dictionary.Add throws if two entries in the same list share a level id, so ids
			// within one list must be unique.
			dic.Add(id, obj);
			obj.m_ranking_ban_paiming_01.m_ranking_button_kong02.onClick.Clear();
			obj.m_ranking_ban_paiming_01.m_ranking_button_kong02.onClick.Add((context) =>
			{
				// show_word follows the server switch: 1 shows the comment section (m_c1 index 1),
				// any other switch value hides it (index 0). The value also picks transition t1 or
				// t0 in the callback.
				int show_word = 0;
				if (ServerConfig.levelWords_switch != 1)
				{
					obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
					show_word = 0;
				}
				else
				{
					obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
					show_word = 1;
				}

				// Comments are downloaded only on the first open after init. Setting the name to
				// "1" in the download callback stops later clicks from downloading again.
				if (obj.m_ranking_ban_paiming_04.m_2.name == "0" && show_word == 1)
				{
					GameGetDataManager.GetInstance().DownloadLevelWords(id, (_wl) =>
					{
						InitLevelData_Words(obj.m_ranking_ban_paiming_04.m_2, _wl, id);
						obj.m_ranking_ban_paiming_04.m_2.name = "1";
						InitSaveData_List_Rank_Save_2_CallBack(dic, select, id, show_word);
					}, true);
				}
				else
				{
					InitSaveData_List_Rank_Save_2_CallBack(dic, select, id, show_word);
				}
			});
			// This replaces the details handler installed by InitLevelData. A download here always
			// opens the info view with chit false.
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.onClick.Clear();
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				if (GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic.ContainsKey(id))
				{
					FuiController.OpenLevelInfo(GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic[id], false);
				}
				else
				{
					GameGetDataManager.GetInstance().DownloadLevelData(id, true, (_d) =>
					{
						FuiController.OpenLevelInfo(_d, false);
					});
				}
			});
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				// The id is parsed again at click time from the captured data rather than reusing
				// the id local.
				DownloadLevelAndPlay.StartDownloadLevel(long.Parse( data.level_id), 0, enPlayMode_Path.History);
			});

			// Index is the stored gold count for this level plus one: a count of 0 selects index
			// 1, and a count of 2 selects index 3.
			obj.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.History, data.level_id + "")+1);
		}

		

		/// <summary>
		/// Convenience overload for a full LevelData. It always passes fulldata true and leaves
		/// chit at its default of false.
		/// </summary>
		public static void InitLevelData(SUI_ranking_ban_paiming_all obj, LevelData data, int index, int style, int singlecount = 0)
		{
			InitLevelData(obj, true, data.level_id + "", index, style, data.creator_name, data.name, data.creator_lv, singlecount + "", data.creator_country, data.creator_head, data.creator_uid + "", data.praise_count, data.trample_count);
		}
		/// <summary>
		/// Resets a pooled row to a clean state and fills it. Handlers are cleared before adding
		/// because rows come back from the pool with their old handlers still attached.
		/// </summary>
		public static void InitLevelData(SUI_ranking_ban_paiming_all obj, bool fulldata,  string levelid, int index, int style, string creator_name, string level_name, string creator_lv, string singlecount, string creator_country, string creator_head, string creator_uid, int praise_count, int trample_count, bool chit = false)
		{
            long id = long.Parse(levelid);
            obj.name = levelid;
			obj.m_ranking_ban_paiming_01.m_font_04.touchable = false;
			// "0" on m_2 marks the comments as not yet loaded. The click handlers check it to
			// decide whether to download comments.
			obj.m_ranking_ban_paiming_04.m_2.name = "0";
			obj.m_ranking_ban_paiming_01.name = obj.name;
			obj.m_c2.SetSelectedIndex( 0 );
			if ( fulldata )
			{
				obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
			}
			else
			{
				obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
			}
			// Ranks below 4 select m_c1 index 0. For example, index 3 gives state 0 and index 4
			// gives state 1.
			if ( index < 4 )
			{
				obj.m_ranking_ban_paiming_01.m_c1.SetSelectedIndex( 0 );
			}
			else
			{
                obj.m_ranking_ban_paiming_01.m_c1.SetSelectedIndex(1);
			}
			obj.m_ranking_ban_paiming_01.m_c3.SetSelectedIndex( style );
			obj.m_ranking_ban_paiming_01.m_font_01.text = "" + index;
            obj.m_ranking_ban_paiming_01.m_font_01_1.text = "" + index;
            obj.m_ranking_ban_paiming_01.m_font_02.text = creator_name;
            obj.m_ranking_ban_paiming_01.m_font_03.text = levelid;
            obj.m_ranking_ban_paiming_01.m_font_04.text = level_name;
            obj.m_ranking_ban_paiming_01.m_font_06.text = creator_lv + "";
            obj.m_ranking_ban_paiming_01.m_font_07.text = singlecount + "";
			// A country or head id that fails to parse is swallowed by the empty catch and stays
			// 0, so id 0 is used for the icon lookup.
			int country = 0, head = 0;
			try
			{
				country = int.Parse( creator_country );
			}
			catch
			{

			}
			try
			{
				head = int.Parse( creator_head );
			}
			catch
			{
				
			}
            obj.m_ranking_ban_paiming_01.m_zzq_flag.url = GameStringUrl.CountryByID( country );
            obj.m_ranking_ban_paiming_01.m_zzq_tx.url = GameStringUrl.HeadByID( head );
            obj.m_ranking_ban_paiming_01.m_ranking_button_kong01.onClick.Clear();
            obj.m_ranking_ban_paiming_01.m_ranking_button_kong01.onClick.Add(() =>
            {
				AudioManager.ButtonClick();
				// creator_uid is parsed only when the button is clicked, so a bad uid throws at
				// that point and not during init.
				GameGetDataManager.GetInstance().GetPlayerData(long.Parse(creator_uid), (_d) =>
				{
					FuiController.OpenPlayerInfo(_d, false);
				} );
			});

			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.onClick.Clear();
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				if (GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic.ContainsKey(id))
				{
					FuiController.OpenLevelInfo(GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic[id], false);
				}
				else
				{
					GameGetDataManager.GetInstance().DownloadLevelData(id, true, (_d) =>
					{
						// Only a downloaded level opens with the chit flag. A level already in
						// m_AllLevelDataDic always opens with false.
						FuiController.OpenLevelInfo(_d, chit);
					});
				}
			});
			obj.m_ranking_ban_paiming_01.m_ranking_button2_fenxiang.onClick.Clear();
			obj.m_ranking_ban_paiming_01.m_ranking_button2_fenxiang.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				FuiController.OpenEmailShare(long.Parse(levelid), false);
			});

			// The button state reflects local collection status at init. The click handler only
			// ever moves it to 1, after Collection reports success.
			bool iscollection = UserDATAManager.isCollection(id);
			if (iscollection)
			{
				obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(1);
			}
			else
			{
				obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(0);
			}
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.onClick.Clear();
            obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				UserDATAManager.GetInstance().Collection(id, () =>
				{
					obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(1);
				});
			});



			InitLevelData_Evaluation(levelid, obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_zan, obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_cai, praise_count, trample_count);


			// The as cast passes null when the child is not a SUI_Chit_button_Emoticon.
			FuiChitManager.InitEmoticon_(obj.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon, obj.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_font_06);

			obj.m_ranking_ban_paiming_01.m_font_09.text = GameStringManager.GetString( "common_40" );
			obj.m_ranking_ban_paiming_01.m_font_08.text = GameStringManager.GetString("common_62");


			obj.m_ranking_ban_paiming_01.m_ranking_button2_fenxiang.m_font_02.text = GameStringManager.GetString("button_16");
			obj.m_ranking_ban_paiming_01.m_ranking_button2_shangchuan.m_font_02.text = GameStringManager.GetString("button_28");
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.m_font_02.text = GameStringManager.GetString("button_25");
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.m_font_02.text = GameStringManager.GetString("button_18");
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.m_font_02.text = GameStringManager.GetString("button_30");
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_unbutton.m_font_02.text = GameStringManager.GetString("button_31");
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_bianji.m_font_02.text = GameStringManager.GetString("button_29");
			// The shiwan button reuses the same string key as the tiaozhan button.
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shiwan.m_font_02.text = GameStringManager.GetString("button_18");
			obj.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_button2_liuyan.m_font_02.text = GameStringManager.GetString("button_40");
		}





		/// <summary>
		/// Sets up the zan and cai buttons, which show praise_count and trample_count. _CaiButton
		/// may be null, and every cai access is guarded. A button's name acts as a vote flag: "0"
		/// allows a click to upload, and "1" means a vote is already recorded.
		/// </summary>
		public static void InitLevelData_Evaluation(string levelid, Spy.Z_Ranking.SUI_ranking_button2_zan _ZanButton, Spy.Z_Ranking.SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
		{
			_ZanButton.m_font_02.text = "" + praise_count;
			if (_CaiButton != null)
			{
				_CaiButton.m_font_02.text = "" + trample_count;
			}

			bool isOperate = GameGetDataManager.GetInstance().isOperateLevel(levelid); 
			if (isOperate)
			{
				// IntOperateLevel gives the stored vote: 1 selects the zan state, -1 selects the
				// cai state, and any other value leaves both at 0.
				int num = GameGetDataManager.GetInstance().IntOperateLevel(levelid);
				_ZanButton.m_c1.SetSelectedIndex(num == 1 ? 1 : 0);
				if (_CaiButton != null)
				{
					_CaiButton.m_c1.SetSelectedIndex(num == -1 ? 1 : 0);
				}
				_ZanButton.name = "1";
				if (_CaiButton != null)
				{
					_CaiButton.name = "1";
				}
			}
			else
			{
				_ZanButton.m_c1.SetSelectedIndex(0);
				if (_CaiButton != null)
				{
					_CaiButton.m_c1.SetSelectedIndex(0);
				}
				_ZanButton.name = "0";
				if (_CaiButton != null)
				{
					_CaiButton.name = "0";
				}
			}
			_ZanButton.onClick.Clear();
			// The handler runs only while the name is "0". With a name of "1", clicks are ignored
			// without removing the handler.
			_ZanButton.onClick.Add(() =>
			{
				if (_ZanButton.name == "0")
				{
					GameGetDataManager.GetInstance().UploadEvaluation(true, levelid, (b) =>
					{
						if (b)
						{
							AudioManager.Instance.Play( "item_Praise" );

							_ZanButton.m_c1.SetSelectedIndex(1);
							if (_CaiButton != null)
							{
								_CaiButton.m_c1.SetSelectedIndex(0);
							}
							// After a successful vote both handlers are removed and both names are
							// set to "1", so only one vote can be cast from this row.
							_ZanButton.onClick.Clear(); 

							if (_CaiButton != null)
							{
								_CaiButton.onClick.Clear();
							}
							_ZanButton.name = "1";
							if (_CaiButton != null)
							{
								_CaiButton.name = "1";
							}

							// The shown count is the value passed at init plus one. For example,
							// 12 praises become 13, and the trample count is rewritten unchanged.
							_ZanButton.m_font_02.text = "" + (praise_count + 1);
							if (_CaiButton != null)
							{
								_CaiButton.m_font_02.text = "" + trample_count;
							}
						}
					});
				}
            
			});

			if (_CaiButton != null)
			{
				_CaiButton.onClick.Clear();
				_CaiButton.onClick.Add(() =>
				{
					if (_CaiButton.name == "0")
					{
						GameGetDataManager.GetInstance().UploadEvaluation(false, levelid, (b) =>
						{
							if (b)
							{
								AudioManager.Instance.Play( "item_Trample" );

								_ZanButton.m_c1.SetSelectedIndex(0);
								_CaiButton.m_c1.SetSelectedIndex(1);
								_ZanButton.onClick.Clear();
								_CaiButton.onClick.Clear();
								_ZanButton.name = "1";
								_CaiButton.name = "1";
								_ZanButton.m_font_02.text = "" + praise_count;
								// Mirrors the zan branch: the trample count increases by one, and
								// the praise count is restored to its init value.
								_CaiButton.m_font_02.text = "" + (trample_count + 1);
							}
						});
					}
            
				});
			}
        
        

		}
		/// <summary>
		/// Wires only the click behaviour of an already filled row and leaves its texts untouched.
		/// openItem decides whether the row opens and returns true when it did, which plays the
		/// ItemDown sound.
		/// </summary>
		public static void InitLevelData(SUI_ranking_ban_paiming_all obj, long levelid, CallBack_OpenItem openItem, CallBack_0 playLevel = null, CallBack_0 collection = null)
		{
			obj.m_ranking_ban_paiming_01.m_ranking_button_kong02.onClick.Clear();
			obj.m_ranking_ban_paiming_01.m_ranking_button_kong02.onClick.Add((context) =>
			{
				// show_word starts at 2 when the comment flag is neither "0" nor "1". With the
				// switch on it then stays 2 and m_c1 is not changed; with the switch off it
				// becomes 0.
				int show_word = obj.m_ranking_ban_paiming_04.m_2.name == "0" || obj.m_ranking_ban_paiming_04.m_2.name == "1" ? 0 : 2;
				if(ServerConfig.levelWords_switch!=1)
				{
					obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
					show_word = 0;
				}
				else if(show_word==0)
				{
					obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
					show_word = 1;
				}
				

				// Comments are downloaded only while the flag is "0" and the comment section is
				// shown. Both paths then close the emoticon list after openItem.
				if (obj.m_ranking_ban_paiming_04.m_2.name == "0" && show_word==1)
				{
					GameGetDataManager.GetInstance().DownloadLevelWords(levelid, (_wl) =>
					{
						InitLevelData_Words(obj.m_ranking_ban_paiming_04.m_2, _wl, levelid);
						obj.m_ranking_ban_paiming_04.m_2.name = "1";
						bool isopen = openItem(obj, show_word);
						if (isopen)
						{
							AudioManager.ItemDown();
						}
						FuiChitManager.CloseEmoticonList_(obj.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon);
					}, true);
				}
				else
				{
					bool isopen = openItem(obj, show_word);
					if (isopen)
					{
						AudioManager.ItemDown();
					}
					FuiChitManager.CloseEmoticonList_(obj.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon);
				}
			});
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.onClick.Clear();
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				// Without a playLevel callback the button starts the default level download on the
				// History path.
				if (playLevel == null)
				{
					DownloadLevelAndPlay.StartDownloadLevel(levelid, 0, enPlayMode_Path.History);
				}
				else
				{
					playLevel();
				}
			});
			// When no collection callback is given, the handler installed earlier by InitLevelData
			// stays in place.
			if (collection != null)
			{
				obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.onClick.Clear();
				obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.onClick.Add(() =>
				{
					AudioManager.ButtonClick();
					UserDATAManager.GetInstance().Collection(levelid, () =>
					{
						collection();
					});
				});
			}
		}

		/// <summary>
		/// Rebuilds the comment list from datalist, running each content through emoticon
		/// replacement, and scrolls to the last entry when the list is not empty. The send button
		/// ignores empty text, writes the NameShield-filtered text back into the input, and then
		/// sends it.
		/// </summary>
		public static void InitLevelData_Words(SUI_ranking_ban_paiming_02 obj, System.Collections.Generic.List<LevelWordsData> datalist, long levelid)
		{
			// Items are returned to the pool first, so each call fully replaces the list; an empty
			// datalist leaves it empty.
			obj.m_ranking_ban_paiming_03.m_list_01.RemoveChildrenToPool();
			for(int i=0;i< datalist.Count; i++)
			{
				SUI_ranking_ban_talk item = obj.m_ranking_ban_paiming_03.m_list_01.AddItemFromPool("ui://22m39x7ktung15") as SUI_ranking_ban_talk;
				string str = datalist[i].content;
				str = FuiChitManager.ReplaceEmoticon(str, true);
				item.m_font_02.text = datalist[i].source_name + "：" + str;
			}

			if(datalist.Count>0)
			{
				obj.m_ranking_ban_paiming_03.m_list_01.ScrollToView(obj.m_ranking_ban_paiming_03.m_list_01.numItems - 1);
			}
			obj.m_ranking_ban_paiming_03.m_ranking_button2_liuyan.onClick.Clear();
			obj.m_ranking_ban_paiming_03.m_ranking_button2_liuyan.onClick.Add( () =>
			{
				AudioManager.ButtonClick();
				string str = obj.m_ranking_ban_paiming_03.m_font_06.text;
				if(str==null || str == "")
				{
					return;
				}

				str = GameCommon.NameShield( str, "***" );

				obj.m_ranking_ban_paiming_03.m_font_06.text = str;
				GameGetDataManager.GetInstance().SendLevelWords( levelid, str );
			} );

		}
		/// <summary>
		/// Variant for SUI_friend_ban_02. It skips emoticon replacement and scrolling, logs each
		/// entry, and sends the filtered text without writing it back into the input.
		/// </summary>
		public static void InitLevelData_Words(SUI_friend_ban_02 obj, System.Collections.Generic.List<LevelWordsData> datalist, long levelid)
		{
			obj.m_list_01.RemoveChildrenToPool();
			for (int i = 0; i < datalist.Count; i++)
			{
				SUI_ranking_ban_talk item = obj.m_list_01.AddItemFromPool("ui://22m39x7ktung15") as SUI_ranking_ban_talk;
				item.m_font_02.text = datalist[i].source_name + "：" + datalist[i].content;
				Debug.Log(datalist[i]);
			}
			obj.m_ranking_button2_liuyan.onClick.Clear();
			obj.m_ranking_button2_liuyan.onClick.Add(() =>
			{
				AudioManager.ButtonClick();
				string str = obj.m_font_06.text;
				if (str == null || str == "")
				{
					return;
				}

				str = GameCommon.NameShield(str, "***");

				GameGetDataManager.GetInstance().SendLevelWords(levelid, str);
			});

		}

		/// <summary>
		/// Fills only rank, index styling and id, blanks the name, title and level texts, and shows
		/// 0 for both counters. It adds no handlers and does not touch the comment flag.
		/// </summary>
		public static void InitLevelData(Spy.Z_Ranking.SUI_ranking_ban_paiming_all obj, string levelid, int index, int style)
		{
			obj.name = levelid+"";
			obj.m_ranking_ban_paiming_01.name = obj.name;
			obj.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
			if (index < 4)
			{
				obj.m_ranking_ban_paiming_01.m_c1.SetSelectedIndex(0);
			}
			else
			{
				obj.m_ranking_ban_paiming_01.m_c1.SetSelectedIndex(1);
			}
			obj.m_ranking_ban_paiming_01.m_c3.SetSelectedIndex(style);
			obj.m_ranking_ban_paiming_01.m_font_01.text = "" + index;
			obj.m_ranking_ban_paiming_01.m_font_01_1.text = "" + index;
			obj.m_ranking_ban_paiming_01.m_font_02.text = "";
			obj.m_ranking_ban_paiming_01.m_font_03.text = levelid + "";
			obj.m_ranking_ban_paiming_01.m_font_04.text = "";
			obj.m_ranking_ban_paiming_01.m_font_06.text = "";
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_zan.m_font_02.text = "" + 0;
			obj.m_ranking_ban_paiming_04.m_1.m_ranking_button2_cai.m_font_02.text = "" + 0;
		}

		/// <summary>
		/// Adds a handler without clearing, so the caller must clear first; calling it twice stacks
		/// two handlers on the same button.
		/// </summary>
		public static void InitLevelData_EnterMode(GButton _button, enPlayEnter _enter)
		{
			_button.onClick.Add( () =>
			{
				GameSceneData.PlayEnter = _enter;
			} );
		}

		/// <summary>
		/// Toggles the clicked row against the row currently open under selectstr. If none is open,
		/// the clicked row plays forward and becomes the selection. If the clicked row is the open
		/// one, it plays in reverse and the selection becomes null. If another row is open, that
		/// row reverses and the clicked row plays forward.
		/// </summary>
		private void InitSaveData_List_Rank_Save_2_CallBack(System.Collections.Generic.Dictionary<long, SUI_ranking_ban_paiming_all> dic, string selectstr, long id, int transitionIndex)
		{
			// dic[id] throws KeyNotFound unless InitSaveData_List_Rank_Save_2 registered this id
			// in the same dictionary.
			SUI_ranking_ban_paiming_all obj_old = dic[id];
			SUI_ranking_ban_paiming_all obj_current = GetSaveData_List_Rank_Save_2_Select(selectstr);
			bool arraw = false;

			if (obj_current != null)
			{
				// transitionIndex 0 uses t0 and any other value uses t1, both for closing the old
				// row and for opening the new one.
				if (transitionIndex == 0)
				{
					obj_current.m_ranking_ban_paiming_04.m_t0.PlayReverse();
				}
				else
				{
					obj_current.m_ranking_ban_paiming_04.m_t1.PlayReverse();
				}

				if (obj_current == obj_old)
				{
					arraw = true;
				}

				SetSaveData_List_Rank_Save_2_Select(selectstr, null);
			}


			if (!arraw && obj_current != obj_old)
			{
				obj_current = obj_old;
				if (transitionIndex == 0)
				{
					obj_current.m_ranking_ban_paiming_04.m_t0.Play();
				}
				else
				{
					obj_current.m_ranking_ban_paiming_04.m_t1.Play();
				}
				AudioManager.ItemDown();
				SetSaveData_List_Rank_Save_2_Select(selectstr, obj_current);
			}
		}

		/// <summary>
		/// Unknown tags fall through the switch, so no selection field changes.
		/// </summary>
		private void SetSaveData_List_Rank_Save_2_Select(string tag, SUI_ranking_ban_paiming_all select)
		{
			switch (tag)
			{
				case "zhiming":
					{
						m_List_Rank_zhiming_Select = select;
						break;
					}
				case "tiaozhan":
					{
						m_List_Rank_tiaozhan_Select = select;
						break;
					}
				case "wujie":
					{
						m_List_Rank_wujie_Select = select;
						break;
					}
			}
		}
		/// <summary>
		/// Unknown tags return null, which the callback treats as no row open.
		/// </summary>
		private SUI_ranking_ban_paiming_all GetSaveData_List_Rank_Save_2_Select(string tag)
		{
			switch (tag)
			{
				case "zhiming":
					{
						return m_List_Rank_zhiming_Select;
					}
				case "tiaozhan":
					{
						return m_List_Rank_tiaozhan_Select;
					}
				case "wujie":
					{
						return m_List_Rank_wujie_Select;
					}
			}
			return null;
		}

		/// <summary>
		/// The callback is kept in a field until the list is built, so a second call before a
		/// download finishes replaces the first callback. Cached rank data is used only when local
		/// is true and the cache is not empty; otherwise the list is downloaded.
		/// </summary>
		public void InitSaveData_List_Rank_zhiming(bool local, CallBack_LevelRankData cb)
		{
			m_CallBack_InitOver_zhiming = cb;
			if (local && GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_4.Count != 0)
			{
				InitSaveData_List_Rank_zhiming(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_4);
			}
			else
			{
				GameGetDataManager.GetInstance().DownloadLevelMode_RankList_4(InitSaveData_List_Rank_zhiming);
			}
		}
		private void InitSaveData_List_Rank_zhiming(System.Collections.Generic.List<LevelRankData> datalist)
		{
			// The temp registration, the dictionary and the UI list are all cleared before the
			// null check. A null result therefore leaves an empty list, and the stored callback is
			// neither called nor cleared.
			GameGetDataManager.GetInstance().RemoveItemForTemp("zhiming");
			m_List_Rank_zhiming_Dic.Clear();
			m_List_Rank_zhiming.RemoveChildrenToPool();
			if(datalist == null)
			{
				FuiController.CloseConnectLoading();
				Debug.LogError("InitSaveData_List_Rank_zhiming 失败");
				FuiController.TipsPop("InitSaveData_List_Rank_zhiming 失败");
				return;
			}
			for (int i = 0; i < datalist.Count; i++)
			{
				SUI_ranking_ban_paiming_all obj = m_List_Rank_zhiming.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
				// Ranks start at 1. This list shows failed_count as its per-row number and uses
				// style 1.
				InitSaveData_List_Rank_Save_2(obj, datalist[i], i+1, datalist[i].failed_count, m_List_Rank_zhiming_Dic, 1, "zhiming");
			}

			GameGetDataManager.GetInstance().AddItemForTemp("zhiming", m_List_Rank_zhiming_Dic);

			if (m_CallBack_InitOver_zhiming != null)
			{
				m_CallBack_InitOver_zhiming(datalist);
			}
			m_CallBack_InitOver_zhiming = null;
		}
		/// <summary>
		/// Same flow as the zhiming list, using cache m_RankData_3 and download list 3.
		/// </summary>
		public void InitSaveData_List_Rank_dianzan(bool local, CallBack_LevelRankData cb)
		{
			m_CallBack_InitOver_dianzan = cb;
			if (local && GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_3.Count != 0)
			{
				InitSaveData_List_Rank_dianzan(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_3);
			}
			else
			{
				GameGetDataManager.GetInstance().DownloadLevelMode_RankList_3(InitSaveData_List_Rank_dianzan);
			}
		}

		private void InitSaveData_List_Rank_dianzan(System.Collections.Generic.List<LevelRankData> datalist)
		{
			// This list registers its rows under the "tiaozhan" tag and in
			// m_List_Rank_tiaozhan_Dic, so its open row is tracked in the tiaozhan selection
			// field.
			GameGetDataManager.GetInstance().RemoveItemForTemp("tiaozhan");
			m_List_Rank_tiaozhan_Dic.Clear();
			m_List_Rank_dianzan.RemoveChildrenToPool();
			if (datalist == null)
			{
				FuiController.CloseConnectLoading();
				Debug.LogError("InitSaveData_List_Rank_dianzan 失败");
				FuiController.TipsPop("InitSaveData_List_Rank_dianzan 失败");
				return;
			}
			for (int i = 0; i < datalist.Count; i++)
			{
				SUI_ranking_ban_paiming_all obj = m_List_Rank_dianzan.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
				// Shows praise_count as the per-row number and uses style 2.
				InitSaveData_List_Rank_Save_2(obj, datalist[i], i + 1, datalist[i].praise_count, m_List_Rank_tiaozhan_Dic, 2, "tiaozhan");
			}
			GameGetDataManager.GetInstance().AddItemForTemp("tiaozhan", m_List_Rank_tiaozhan_Dic);

			if (m_CallBack_InitOver_dianzan != null)
			{
				m_CallBack_InitOver_dianzan(datalist);
			}
			m_CallBack_InitOver_dianzan = null;
		}

		/// <summary>
		/// Same flow as the other lists, using cache m_RankData_5 or download list 5. The result is
		/// handed to the list overload of the same name.
		/// </summary>
		public void InitSaveData_List_Rank_wujie(bool local, CallBack_LevelRankData cb)
		{
			m_CallBack_InitOver_wujie = cb;
			if (local && GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_5.Count != 0)
			{
				InitSaveData_List_Rank_wujie(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_5);
			}
			else
			{
				GameGetDataManager.GetInstance().DownloadLevelMode_RankList_5(InitSaveData_List_Rank_wujie);
			}
		}
		#endregion
	}
