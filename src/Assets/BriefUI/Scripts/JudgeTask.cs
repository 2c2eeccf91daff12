/*
 * Judges whether the current task in each task group is finished, and keeps
 * GameData.taskStatusDict in step with that result. A group id picks one progress counter in
 * GameData.TaskData. group_id * 1000 plus that counter is looked up in GameData.taskSchedule to
 * find the current task id, whose NetConfigManager.taskoneManager record gives task_condition and
 * task_need. JudgeTaskIsFinish routes on task_condition to a checker that compares a game or role
 * value with task_need and stores the result. UpdateTaskDict advances a group's counter and judges
 * again, so the lookup moves on to that group's next task, and TaskEvent listeners receive the
 * group id.
 */
using UnityEngine;

namespace ZENDENOR {
	public class JudgeTask : MonoBehaviour {

		/// <summary>
		/// Set by Start, so GetInstance returns null until some JudgeTask has started; any
		/// JudgeTask that starts later replaces it.
		/// </summary>
		private static JudgeTask instance;

		public delegate void RespDelegate (int group_id);

		/// <summary>
		/// Raised with a group id after a judge, but only while GameData.getTaskFinish is true; a
		/// null delegate means there is no listener and nothing is raised.
		/// </summary>
		public static RespDelegate TaskEvent;

		public static JudgeTask GetInstance ()
		{
			return instance;
		}

		void Start ()
		{
			instance = this;
		}

		// 获取 任务 ID

		public static int GetTaskID (int group_id)
		{
			// The task id is found by mapping the group to its TaskData counter and using that
			// counter as the step within the group in GameData.taskSchedule; on a miss,
			// TryGetValue leaves task_id at 0.
			int task_id = 0;

			// Only ts.schedule is used here; group ids with no case, such as 23, keep the schedule
			// that a new TaskStatus starts with.
			TaskStatus ts = new TaskStatus ();

			// This group-to-counter mapping is repeated in JudgeTaskIsFinish, and as increments in
			// UpdateTaskDict; a group added to one must be added to the others for the keys to
			// agree.
			switch (group_id) {
			// 剧情 简单
			case 1:
				ts.schedule = GameData.TaskData.story_perfect;
				break;
			// 剧情 中等
			case 2:
				ts.schedule = GameData.TaskData.story_pass;
				break;
			// 世界 普通
			case 3:
				ts.schedule = GameData.TaskData.world_perfect;
				break;
			// 世界 困难
			case 4:
				ts.schedule = GameData.TaskData.world_pass;
				break;
			// 邀请好友 进入游戏
			case 5:
				ts.schedule = GameData.TaskData.share_game;
				break;
			// 提交建议
			case 6:
				ts.schedule = GameData.TaskData.couple_back;
				break;
			// 每日登陆
			case 7:
				ts.schedule = GameData.TaskData.login_game;
				break;
			// 点赞里程碑
			case 8:
				ts.schedule = GameData.TaskData.praise_count;
				break;
			// 踩里程碑
			case 9:
				ts.schedule = GameData.TaskData.trample_count;
				break;
			// 浏览关卡
			case 10:
				ts.schedule = GameData.TaskData.uplevel_count;
				break;
			// 活跃度
			case 11:
				ts.schedule = GameData.TaskData.liveness;
				break;
			// 每日观看一次视频
			case 12:
				ts.schedule = GameData.TaskData.video_award;
				break;
			// 赠送爱心
			case 13:
				ts.schedule = GameData.TaskData.send_heart;
				break;
			// 挑战模式
			case 14:
				ts.schedule = GameData.TaskData.challage_pass;
				break;
			// 发布关卡
			case 15:
				ts.schedule = GameData.TaskData.creat_level;
				break;
			// 分享关卡
			case 16:
				ts.schedule = GameData.TaskData.share_level;
				break;
			// 获得Alla
			case 17:
				ts.schedule = GameData.TaskData.own_alia;
				break;
			// 获得Marcus
			case 18:
				ts.schedule = GameData.TaskData.own_marcus;
				break;
			// 获得David
			case 19:
				ts.schedule = GameData.TaskData.own_david;
				break;
			// 每日分享关卡指定次数
			case 20:
				ts.schedule = GameData.TaskData.daily_sharelevel;
				break;
			// 每日通关指定世界关卡次数
			case 21:
				ts.schedule = GameData.TaskData.daily_worldperfect;
				break;
			// 每日通关指定关卡指定次数
			case 22:
				ts.schedule = GameData.TaskData.daily_storyperfect;
				break;
			// 每日赠送爱心
			case 24:
				ts.schedule = GameData.TaskData.daily_sendheart_count;
				break;
			}
			// Key example: group 7 with login_game at 3 gives 7 * 1000 + 3 = 7003. The scheme
			// needs counters below 1000, since group 7 at 1000 gives 8000, the same key as group 8
			// at 0.
			GameData.taskSchedule.TryGetValue (group_id * 1000 + ts.schedule, out task_id);

			return task_id;
		}

		// 判断 任务 是否完成

		public bool JudgeTaskIsFinish (int task_groupid)
		{
			// Besides returning the verdict, the call overwrites GameData.taskStatusDict for the
			// task's gametask_groupid through the chosen checker, and it may raise TaskEvent.
			bool isFinsh = false;
			int task_id = 0;
			TaskStatus ts = new TaskStatus ();

			// Same group-to-counter mapping as GetTaskID; the chosen counter is also what the
			// checkers store as ts.schedule.
			switch (task_groupid) {
			// 剧情 简单
			case 1:
				ts.schedule = GameData.TaskData.story_perfect;
				break;

			// 剧情 中等
			case 2:
				ts.schedule = GameData.TaskData.story_pass;
				break;

			// 世界 普通
			case 3:
				ts.schedule = GameData.TaskData.world_perfect;
				break;

			// 世界 困难
			case 4:
				ts.schedule = GameData.TaskData.world_pass;
				break;

			// 邀请好友 进入游戏
			case 5:
				ts.schedule = GameData.TaskData.share_game;
				break;
			
			// 提交建议
			case 6:
				ts.schedule = GameData.TaskData.couple_back;
				break;
			
			// 每日登陆
			case 7:
				ts.schedule = GameData.TaskData.login_game;
				break;

			// 点赞里程碑
			case 8:
				ts.schedule = GameData.TaskData.praise_count;
				break;

			// 踩里程碑
			case 9:
				ts.schedule = GameData.TaskData.trample_count;
				break;

			// 更新关卡
			case 10:
				ts.schedule = GameData.TaskData.uplevel_count;
				break;

			// 活跃度
			case 11:
				ts.schedule = GameData.TaskData.liveness;
				break;

			// 每日观看一次视频
			case 12:
				ts.schedule = GameData.TaskData.video_award;
				break;
			
			// 赠送爱心
			case 13:
				ts.schedule = GameData.TaskData.send_heart;
				break;
			
			// 挑战模式
			case 14:
				ts.schedule = GameData.TaskData.challage_pass;
				break;
			
			// 发布关卡
			case 15:
				ts.schedule = GameData.TaskData.creat_level;
				break;
			
			// 分享关卡
			case 16:
				ts.schedule = GameData.TaskData.share_level;
				break;
			
			// 获得Alla
			case 17:
				ts.schedule = GameData.TaskData.own_alia;
				break;
			
			// 获得Marcus
			case 18:
				ts.schedule = GameData.TaskData.own_marcus;
				break;
			
			// 获得David
			case 19:
				ts.schedule = GameData.TaskData.own_david;
				break;

			// 每日分享关卡指定次数
			case 20:
				ts.schedule = GameData.TaskData.daily_sharelevel;
				break;

			// 每日通关指定世界关卡次数
			case 21:
				ts.schedule = GameData.TaskData.daily_worldperfect;
				break;

			// 每日通关指定关卡指定次数
			case 22:
				ts.schedule = GameData.TaskData.daily_storyperfect;
				break;

			// 每日赠送爱心
			case 24:
				ts.schedule = GameData.TaskData.daily_sendheart_count;
				break;
			}

			// A miss leaves task_id at 0, which then passes the next check only if the config
			// holds a record with id 0.
			GameData.taskSchedule.TryGetValue (task_groupid * 1000 + ts.schedule, out task_id);
			// Without a config record nothing is stored and TaskEvent is not raised, so the caller
			// just sees false.
			if (!NetConfigManager.taskoneManager.dic.ContainsKey (task_id)) {
				return false;
			}
			Config_taskone taskone = NetConfigManager.taskoneManager.GetData (task_id);
			// Dispatch uses the record's task_condition, not task_groupid, and each checker stores
			// ts under taskone.gametask_groupid; a condition with no case leaves isFinsh false and
			// stores nothing.
			switch (taskone.task_condition) {
			// 剧情 简单
			case 1:
				isFinsh = StoryPerfectCount (task_id, taskone, ts);
				break;

			// 剧情 中等
			case 2:
				isFinsh = StoryPassCount (task_id, taskone, ts);
				break;

			// 世界 普通
			case 3:
				isFinsh = WorldLevelPerfectCount (task_id, taskone, ts);
				break;

			// 世界 困难
			case 4:
				isFinsh = WorldLevelPassCount (task_id, taskone, ts);
				break;

			// 邀请好友 进入游戏
			case 5:
				isFinsh = ShareGameCount (task_id, taskone, ts);
				break;
			
			// 提交建议
			case 6:
				isFinsh = SuggestCount (task_id, taskone, ts);
				break;
			
			// 每日登陆
			case 7:
				isFinsh = LoginCount (task_id, taskone, ts);
				break;
			
			// 点赞里程碑
			case 8:
				isFinsh = PraiseCount (task_id, taskone, ts);
				break;

			// 踩里程碑
			case 9:
				isFinsh = TrampleCount (task_id, taskone, ts);
				break;

			// 更新关卡
			case 10:
				isFinsh = UpdateLevelCount (task_id, taskone, ts);
				break;

			// 活跃度
			case 11:
				isFinsh = LivenessCount (task_id, taskone, ts);
				break;

			// 每日观看一次视频固定数量
			case 12:
				isFinsh = GetOnceVideoAward (task_id, taskone, ts);
				break;
			
			// 赠送爱心
			case 13:
				isFinsh = SendHeart (task_id, taskone, ts);
				break;
			
			// 挑战模式
			case 14:
				isFinsh = BabelCount (task_id, taskone, ts);
				break;
			
			// 发布关卡
			case 15:
				isFinsh = CreatLevelCount (task_id, taskone, ts);
				break;
			
			// 分享关卡
			case 16:
				isFinsh = ShareLevelCount (task_id, taskone, ts);
				break;
			
			// Alla
			case 17:
				isFinsh = HasAlia (task_id, taskone, ts);
				break;
			
			// Marcus
			case 18:
				isFinsh = HasMarcus (task_id, taskone, ts);
				break;
			
			// David
			case 19:
				isFinsh = HasDavid (task_id, taskone, ts);
				break;

			// 每日分享关卡指定次数
			case 20:
				// Daily conditions compare a daily TaskData counter with task_need inline, then
				// add or replace the status entry as the checkers do; for example,
				// daily_sharelevel_count 3 against task_need 3 finishes.
				isFinsh = GameData.TaskData.daily_sharelevel_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need;
				ts.isFinish = isFinsh;
				if (GameData.taskStatusDict.ContainsKey (taskone.gametask_groupid)) {
					GameData.taskStatusDict [taskone.gametask_groupid] = ts;
				} else {
					GameData.taskStatusDict.Add (taskone.gametask_groupid, ts);
				}
				break;
			
			// 每日通关指定世界关卡次数
			case 21:
				isFinsh = GameData.TaskData.daily_worldperfect_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need;
				ts.isFinish = isFinsh;
				if (GameData.taskStatusDict.ContainsKey (taskone.gametask_groupid)) {
					GameData.taskStatusDict [taskone.gametask_groupid] = ts;
				} else {
					GameData.taskStatusDict.Add (taskone.gametask_groupid, ts);
				}
				break;

			// 每日通关指定关卡指定次数
			case 22:
				isFinsh = GameData.TaskData.daily_storyperfect_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need;
				ts.isFinish = isFinsh;
				if (GameData.taskStatusDict.ContainsKey (taskone.gametask_groupid)) {
					GameData.taskStatusDict [taskone.gametask_groupid] = ts;
				} else {
					GameData.taskStatusDict.Add (taskone.gametask_groupid, ts);
				}
				break;

			// 每日观看一次视频日常
			case 23:
				// Condition 23 reads daily_vedioaward_count; it is the only condition here with no
				// matching group case in the first switch of this method, and UpdateTaskDict has
				// no counter case for it.
				isFinsh = GameData.TaskData.daily_vedioaward_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need;
				ts.isFinish = isFinsh;
				if (GameData.taskStatusDict.ContainsKey (taskone.gametask_groupid)) {
					GameData.taskStatusDict [taskone.gametask_groupid] = ts;
				} else {
					GameData.taskStatusDict.Add (taskone.gametask_groupid, ts);
				}
				break;

			// 每日赠送爱心
			case 24:
				isFinsh = GameData.TaskData.daily_sendheart_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need;
				ts.isFinish = isFinsh;
				if (GameData.taskStatusDict.ContainsKey (taskone.gametask_groupid)) {
					GameData.taskStatusDict [taskone.gametask_groupid] = ts;
				} else {
					GameData.taskStatusDict.Add (taskone.gametask_groupid, ts);
				}
				break;
			}

			// Raised after every judge that reached a config record, including calls from
			// UpdateTaskDict, whatever the value of isFinsh.
			if (TaskEvent != null && GameData.getTaskFinish) {
				TaskEvent (task_groupid);
			}
			return isFinsh;
		}

		// 更新 任务状态字典 和 ， 符合任务指定条件 的 变量
		public void UpdateTaskDict (int group_id)
		{
			// 判断 所传进来的 任务ID 是否存在于 任务状态字典 中
			if (GameData.taskStatusDict.ContainsKey (group_id)) {
				// Only groups that are already keys of the status dictionary are advanced, and
				// judges write those keys under gametask_groupid; the new TaskStatus is replaced
				// by the stored one from TryGetValue.
				TaskStatus ts = new TaskStatus ();
				// 返回 其所对应的 任务状态 给 ts 对象
				GameData.taskStatusDict.TryGetValue (group_id, out ts);
				// 将 符合任务ID 的字典条件 自增加
				ts.schedule++;
				// The stored schedule is bumped and isFinish is cleared before the matching
				// TaskData counter is bumped below; groups 23 and 24 have no counter case, so only
				// their stored schedule moves.
				ts.isFinish = false;
				// 对字典中此条状态赋值 
				GameData.taskStatusDict [group_id] = ts;

				// 对符合条件的 变量增加
				switch (group_id) {
				// 剧情 简单
				case 1:
					GameData.TaskData.story_perfect++;
					break;

				// 剧情 中等
				case 2:
					GameData.TaskData.story_pass++;
					break;

				// 世界 普通
				case 3:
					GameData.TaskData.world_perfect++;
					break;

				// 世界 困难
				case 4:
					GameData.TaskData.world_pass++;
					break;

				// 邀请好友 进入游戏
				case 5:
					GameData.TaskData.share_game++;
					break;
				
				// 提交建议
				case 6:
					GameData.TaskData.couple_back++;
					break;
				
				// 每日登陆
				case 7:
					GameData.TaskData.login_game++;
					break;

				// 点赞里程碑
				case 8:
					GameData.TaskData.praise_count++;
					break;
				// 踩里程碑
				case 9:
					GameData.TaskData.trample_count++;
					break;
				// 更新关卡
				case 10:
					GameData.TaskData.uplevel_count++;
					break;
				// 活跃度
				case 11:
					GameData.TaskData.liveness++;
					break;
				// 每日观看一次视频
				case 12:
					GameData.TaskData.video_award++;
					break;
				
				// 赠送爱心
				case 13:
					GameData.TaskData.send_heart++;
					break;
				
				// 挑战模式
				case 14:
					GameData.TaskData.challage_pass++;
					break;
				
				// 发布关卡
				case 15:
					GameData.TaskData.creat_level++;
					break;
				
				// 分享关卡
				case 16:
					GameData.TaskData.share_level++;
					break;
				
				// Alla
				case 17:
					GameData.TaskData.own_alia++;
					break;
				
				// Marcus
				case 18:
					GameData.TaskData.own_marcus++;
					break;
				
				// David
				case 19:
					GameData.TaskData.own_david++;
					break;

				// 每日分享关卡指定次数
				case 20:
					GameData.TaskData.daily_sharelevel++;
					break;

				// 每日通关指定世界关卡次数
				case 21:
					GameData.TaskData.daily_worldperfect++;
					break;

				// 每日通关指定关卡指定次数
				case 22:
					GameData.TaskData.daily_storyperfect++;
					break;
				}

				// Judging again uses the bumped counter, so the key moves to the next step: group
				// 2 with story_pass going from 4 to 5 is looked up as 2005. When that task exists,
				// its judge replaces the entry written above with a fresh status whose schedule is
				// the TaskData counter.
				JudgeTaskIsFinish (group_id);

				// JudgeTaskIsFinish has already raised TaskEvent under the same condition when it
				// found a record, so listeners can receive group_id twice for one update.
				if (TaskEvent != null && GameData.getTaskFinish) {
					TaskEvent (group_id);
				}
			}
		}
			
		// 判断是否完成简单模式中简单关卡的任务
		bool StoryPerfectCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Unlike the other checkers, this one compares GameData.story_perfect, not a TaskData
			// counter, with task.task_need as passed in, rather than fetching the config again.
			if (GameData.story_perfect >= task.task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			// Add-or-replace keeps one status per gametask_groupid; every checker below ends with
			// the same step.
			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 判断是否完成简单模式中中等关卡的任务
		bool StoryPassCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Progress is the number of entries in storyLevelItemStatusDict_get; for example, 12
			// entries meets a task_need of 10.
			if (GameData.storyLevelItemStatusDict_get.Count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 判断是否完成简单模式中困难关卡的任务
		bool WorldLevelPerfectCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Also false when the config has no record for task_id, in which case world_perfect is
			// not compared at all.
			if (NetConfigManager.taskoneManager.dic.ContainsKey (task_id) && GameData.world_perfect >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 判断是否完成简单模式中炼狱关卡的任务
		bool WorldLevelPassCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			
			// Here task_need is used as a level key, not a count: task_need 105 finishes only if
			// "105" is a key of worldLevelItemStatusDict_get.
			if (GameData.worldLevelItemStatusDict_get.ContainsKey (NetConfigManager.taskoneManager.GetData (task_id).task_need + string.Empty)) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 分享游戏次数
		bool ShareGameCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			if (GameData.share_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 提交建议次数
		bool SuggestCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Progress is GameData.suggest_count, while group 6 uses the TaskData.couple_back
			// counter only to build its key.
			if (GameData.suggest_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 每日登陆
		bool LoginCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Strictly greater: with task_need 3, loginAward_days must be at least 4.
			if (GameData.loginAward_days > NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 点赞里程碑
		bool PraiseCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Progress is the role's praise count from RoleData, and a missing config record gives
			// false.
			if (NetConfigManager.taskoneManager.dic.ContainsKey (task_id) && RoleData.rolePraiseCount >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}
		// 踩里程碑
		bool TrampleCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Progress here is RoleData.roleTrampleCount; unlike PraiseCount, no config presence
			// check comes before GetData.
			if (RoleData.roleTrampleCount >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 上传关卡次数
		bool UpdateLevelCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			if (RoleData.publicLevelCount >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 活跃度
		bool LivenessCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Reads GameData.liveness, not the TaskData.liveness counter that UpdateTaskDict bumps
			// for group 11.
			if (GameData.liveness >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}
			return ts.isFinish;
		}

		// 每日观看一次视频
		bool GetOnceVideoAward (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Uses GameData.viewvideo_count, which is separate from the daily_vedioaward_count
			// read by condition 23.
			if (GameData.viewvideo_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 赠送爱心
		private bool SendHeart (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Reads GameData.sendheart_count; the daily heart condition 24 uses
			// TaskData.daily_sendheart_count instead.
			if (GameData.sendheart_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 挑战模式 通关次数
		private bool BabelCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Counts the entries in babelLevelItemStatusDict, so each stored challenge level
			// counts once.
			if (GameData.babelLevelItemStatusDict.Count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 发布关卡 次数
		private bool CreatLevelCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			if (RoleData.uploadLevelCount >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		private bool ShareLevelCount (int task_id, Config_taskone task, TaskStatus ts)
		{
			// Reads GameData.sharelevel_count; condition 20 reads the daily counter
			// TaskData.daily_sharelevel_count instead.
			if (GameData.sharelevel_count >= NetConfigManager.taskoneManager.GetData (task_id).task_need) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}

		// 获得 Alia 
		private bool HasAlia (int task_id, Config_taskone task, TaskStatus ts)
		{

			// task_need names an item here: the task finishes once that number, as a string, is a
			// key of RoleData.itemDict; HasMarcus and HasDavid work the same way.
			if (RoleData.itemDict.ContainsKey (NetConfigManager.taskoneManager.GetData (task_id).task_need + string.Empty)) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}
		// 获得 Marcus
		private bool HasMarcus (int task_id, Config_taskone task, TaskStatus ts)
		{

			if (RoleData.itemDict.ContainsKey (NetConfigManager.taskoneManager.GetData (task_id).task_need + string.Empty)) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}
		// 获得 David
		private bool HasDavid (int task_id, Config_taskone task, TaskStatus ts)
		{

			// The extra config check gives false when the record for task_id is absent, before
			// itemDict is checked.
			if (NetConfigManager.taskoneManager.dic.ContainsKey (task_id) && RoleData.itemDict.ContainsKey (NetConfigManager.taskoneManager.GetData (task_id).task_need + string.Empty)) {
				ts.isFinish = true;
			} else {
				ts.isFinish = false;
			}

			if (GameData.taskStatusDict.ContainsKey (task.gametask_groupid)) {
				GameData.taskStatusDict [task.gametask_groupid] = ts;
			} else {
				GameData.taskStatusDict.Add (task.gametask_groupid, ts);
			}

			return ts.isFinish;
		}
	}
}
