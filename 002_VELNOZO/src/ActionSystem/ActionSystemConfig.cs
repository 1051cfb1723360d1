/*
 * Turns behavior config rows into a prepared ActionRunner. The constructor opens two int-keyed
 * raw-data tables, one for skill behaviors and one for common behaviors. Each Setup overload looks
 * up a row by behavior id and picks a runner: a free one from an ActionManager, one passed in, or
 * an entity's runner chosen by the row's behaviorLayer. It then sets the row's behavior as the
 * root action and copies the row's parameters into shared variables. Every overload returns false
 * only when the row is not found.
 */
using EntitySystem;
using ConfigData;

namespace ActionSystem
{
	public class ActionSystemConfig : Common.Singleton<ActionSystemConfig>
	{
		public ConfigData.RawDataIntDictionary<common_behavior_config> commonBehaviorConfig;
		public ConfigData.RawDataIntDictionary<skill_behavior_config> skillBehaviorConfig;

		/// <summary>
		/// Both tables are built from fixed paths under config/rawdata, using the row type's
		/// MAXKEY, SPLITTER and CRC constants.
		/// </summary>
		public ActionSystemConfig()
		{
			commonBehaviorConfig = new ConfigData.RawDataIntDictionary<common_behavior_config>("config/rawdata/common_behavior_config", common_behavior_config.MAXKEY, common_behavior_config.SPLITTER, common_behavior_config.CRC);
			skillBehaviorConfig = new ConfigData.RawDataIntDictionary<skill_behavior_config>("config/rawdata/skill_behavior_config", skill_behavior_config.MAXKEY, skill_behavior_config.SPLITTER, skill_behavior_config.CRC);
		}

		public bool SetupSkill(ActionManager proxy, int skillID, int behaviorid)
		{
			return SetupSkill(proxy.GetFreeActionRunner(), skillID, behaviorid);
		}

		public bool SetupSkill(ActionRunner actionRunner, int skillID, int behaviorid)
		{
			// A missing row returns false before the runner is touched.
			var config = skillBehaviorConfig.Get(behaviorid, true);
			if (config == null)
			{
				return false;
			}

			actionRunner.SetRootAction(config.behavior);

			// ActionDefine.GetSharedVariablesIndex turns each named parameter into a
			// shared-variable index. All int parameters are written before any float parameters.
			if (config.nParam != null)
			{
				var paramList = config.nParam;
				for (int i = 0; i < paramList.Count; ++i)
				{
					var param = paramList[i];
					int key = ActionDefine.GetSharedVariablesIndex(param.key);
					actionRunner.SetSharedVariable(key, param.value);
				}
			}

			if (config.fParam != null)
			{
				var paramList = config.fParam;
				for (int i = 0; i < paramList.Count; ++i)
				{
					var param = paramList[i];
					int key = ActionDefine.GetSharedVariablesIndex(param.key);
					actionRunner.SetSharedVariable(key, param.value);
				}
			}

			return true;
		}

		public bool SetupCommon(ActionManager proxy, int behaviorid)
		{
			return SetupCommon(proxy.GetFreeActionRunner(), behaviorid);
		}

		public bool SetupCommon(ActionRunner actionRunner, int behaviorid)
		{
			var config = commonBehaviorConfig.Get(behaviorid, true);
			if (config == null)
			{
				return false;
			}

			return SetupCommon(actionRunner, config);
		}

		/// <summary>
		/// A behaviorLayer of 0 selects the entity's main runner, and any other value n selects
		/// runtime runner n-1, so a layer of 2 uses GetRuntimeActionRunner(1). The runner overload
		/// called at the end looks the row up again.
		/// </summary>
		public bool SetupSkill(IEntity cc, int skillID, int behaviorid)
		{
			var skillConfig = skillBehaviorConfig.Get(behaviorid, true);

			if (skillConfig == null)
			{
				return false;
			}
			ActionRunner actionRunner = null;
			if (skillConfig.behaviorLayer == 0)
			{
				actionRunner = cc.MainActionRunner;
			}
			else
			{
				actionRunner = cc.GetRuntimeActionRunner(skillConfig.behaviorLayer - 1);
			}

			return SetupSkill(actionRunner, skillID, behaviorid);
		}

		/// <summary>
		/// Chooses the layer the same way as the skill path, but passes on the row already fetched,
		/// so the lookup happens only once.
		/// </summary>
		public bool SetupCommon(IEntity cc, int behaviorid)
		{
			var core = commonBehaviorConfig.Get(behaviorid, true);
			if (core != null)
			{
				ActionRunner actionRunner = null;
				if (core.behaviorLayer == 0)
				{
					actionRunner = cc.MainActionRunner;
				}
				else
				{
					actionRunner = cc.GetRuntimeActionRunner(core.behaviorLayer - 1);
				}

				return SetupCommon(actionRunner, core);
			}
			return false;
		}

		/// <summary>
		/// Values are placed by position, not by name: ints go to consecutive slots from 64,
		/// strings from 74 and floats from 83, so a num list of three fills 64, 65 and 66. The int
		/// block has ten slots before the string block, and the string block has nine before the
		/// float block. Always returns true.
		/// </summary>
		public static bool SetupCommon(ActionRunner actionRunner, common_behavior_config config)
		{

			actionRunner.SetRootAction(config.behavior);

			//int
			if (config.num != null)
			{
				var num = config.num;
				int key = 64;
				for (int i = 0; i < num.Count; ++i)
				{
					actionRunner.SetSharedVariable(key + i, num[i]);
				}

			}

			//string
			if (config.str != null)
			{
				var str = config.str;
				int key = 74;
				for (int i = 0; i < str.Count; ++i)
				{
					actionRunner.SetSharedVariable(key + i, str[i]);
				}

			}

			//float
			if (config.fval != null)
			{
				var tfVal = config.fval;
				int key = 83;
				for (int i = 0; i < tfVal.Count; ++i)
				{
					actionRunner.SetSharedVariable(key + i, tfVal[i]);
				}
			}

			return true;
		}
		
		/// <summary>
		/// Calls Get with key 0 and flag false on each table that exists and discards the result,
		/// so only what Get does internally matters here.
		/// </summary>
		public void InitConfig()
		{
			if (commonBehaviorConfig != null)
			{
				commonBehaviorConfig.Get(0, false);
			}

			if (skillBehaviorConfig != null)
			{
				skillBehaviorConfig.Get(0, false);
			}
		}

		/// <summary>
		/// Plain index constants; nothing in this class reads them.
		/// </summary>
		public const int MOVETO = 0;

		//移动
		public const int ISMOVE = 1;

		//改变状态
		public const int ISDETECTGROUND = 2;

		//检测地面
		public const int ENDMOVEDIR = 3;

		//移动结束是否改变方向
		public const int WAIT = 12;

		//Wait 等待
		public const int N_TRAIN_STATION_ID0 = 28;
		public const int N_TRAIN_ID0 = 23;

		//火车步骤
		public const int BREAK_CHANNEL = 16;

		//Break Channel 打断吟唱

		public const int BREAK_CHARGE = 14;

		//Break Charge 打断蓄力
		public const int END_CHARGE = 15;

		//End Charge 打断蓄力到结束
		public const int PLAY_END_ACT = 5;

		public const int SWITCH = 17;

		//停止现在的行为 开始结束行为

		public const int SWITCHTIME = 164;

		public const int RANDOMPOSE = 166;

		public const int POSEIDS = 165;	//位置

		public const int MOVESPEED = 167;	//移动速度

		public const int BEHAVIORID = 198;	//行为id

		public const int ISRUSH = 199; //是否冲刺

		public const int DURATION = 200;    //持续时间

		public const int SOUNDID = 201;     //音效 id

		public const int HEIGHT = 202;    //高度

		public const int MASK_PLAYER = 204;     //遮罩到玩家

		public const int MASK_PLAYER_PET = 205; //遮罩到玩家宝可梦


		public const int EFFECT_HANDLE = 206;//特效脚本

		public const int B_BUFF_END = 208;

		public const int B_BUFF_PLAYING = 209;

	}
}
