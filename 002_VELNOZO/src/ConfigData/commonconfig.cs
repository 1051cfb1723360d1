/*
 * Holds global tuning values in int-keyed records: a combo time, hang point names, render part
 * name lists, revive settings, cost lists, home pet behavior numbers, emote ids and a trailing
 * JSON string. Read consumes all 40 fields after the id in declaration order, so the field list,
 * Read and MAXKEY have to change together. CreateRawDataIntDictionary loads the table from
 * config/rawdata/commonconfig unless a non-empty URL is passed.
 */
using System.Collections.Generic;

namespace ConfigData
{
    public class commonconfig : RawData<int>
    {
        public int combo_time;
        /// <summary>
        /// Fifteen hang point name strings, which Read takes one after another in exactly this
        /// order.
        /// </summary>
        public string HP_TAG_OVERHEAD;
        public string HP_TAG_FOOT;
        public string HP_TAG_HIT;
        public string HP_TAG_LH;
        public string HP_TAG_RH;
        public string HP_TAG_EFFECT;
        public string HP_HAIR;
        public string HP_HAT;
        public string HP_LEFTHAND;
        public string HP_RIGHTHAND;
        public string HP_WING;
        public string HP_BODY_CAMERA;
        public string HP_MOUNT;
        public string HP_TAG_HALO;
        public string HP_TAG_RUNE;
        /// <summary>
        /// Part name lists for tag rendering, read with List_stringRead right after the hang
        /// points.
        /// </summary>
        public List<string> TagRenderBody_Parts;
        public List<string> TagRenderModel_Parts;
        /// <summary>
        /// Revive settings: five ints, with one float, safeHp, read among them. safeHp is the only
        /// fractional value in the group.
        /// </summary>
        public int ReLiveAttConf_stoneId;
        public int ReLiveAttConf_moneyType;
        public int ReLiveAttConf_price;
        public int ReLiveAttConf_reliveCdTime;
        public float ReLiveAttConf_safeHp;
        public int ReLiveAttConf_resurrecttime;
        /// <summary>
        /// Both cost lists come in as plain int lists, and their length is whatever the file
        /// stores.
        /// </summary>
        public List<int> otherlinecost; //其他排线资源预估值 
        public List<int> buildaccelerate; //升级建筑加速费用,默认LevelMax个值  
        /// <summary>
        /// Stored as an int; dividing by 100 gives the factor, so 150 means 1.5.
        /// </summary>
        public int petlevel_percent; //等级系数乘以100,需转换浮点数  
        public int homepet_walk_fly_ratio; //走路转飞行的概率  
        public int homepet_fly_out_speed; //飞行宠物出村速度  
        public int homepet_born_effect;
        /// <summary>
        /// Paired with homepet_idle_max_time as the range of a random idle time. Both stay raw ints
        /// here.
        /// </summary>
        public int homepet_idle_min_time; //待机时间概率随机最小时间 
        public int homepet_idle_max_time; //待机时间概率随机最大时间 
        public int homepet_fly_effect; //飞行特效id,此处写特效表里对应gid  
        public int girl_meet_grid_emoctid; //女孩与格子对话表情id 
        public int boy_meet_boy_emoctid; //男孩与男孩对话表情id 
        public int boy_meet_grid_emoctid; //男孩与格子对话表情id 
        public int idle_emoctid;
        public int walk_emoctid; //宠物走路时候的特殊情况概率触发表特id  
        public int fly_emoctid; //宠物飞行时候的特殊情况概率触发表特id  
        /// <summary>
        /// The last field of the record. It is kept as a raw string with no parsing in this class,
        /// unlike the DoneRead hooks of effectconfig and soundconfig.
        /// </summary>
        public string json;

        public static RawDataIntDictionary<commonconfig> CreateRawDataIntDictionary(string fileurl = null)
        {
            if (string.IsNullOrEmpty(fileurl) == true)
                return new RawDataIntDictionary<commonconfig>("config/rawdata/commonconfig",
                    MAXKEY, SPLITTER, CRC);
            else
                return new RawDataIntDictionary<commonconfig>(fileurl, MAXKEY, SPLITTER, CRC);
        }

        /// <summary>
        /// 41 values per record: the id plus 40 fields.
        /// </summary>
        public static int MAXKEY
        {
            get { return 41; }
        }

        public static int SPLITTER
        {
            get { return 1; }
        }

        public static string CRC
        {
            get { return "2ac3341a95bd041372c7e5ebcb530f66"; }
        }

        /// <summary>
        /// Each call advances the same RawFile, so the sequence below is the record layout.
        /// Inserting a field anywhere shifts every later one. The method always returns true.
        /// </summary>
        public override bool Read(RawFile file)
        {
            id = RawFileReaderUtils.intRead(file);
            combo_time = RawFileReaderUtils.intRead(file);
            HP_TAG_OVERHEAD = RawFileReaderUtils.stringRead(file);
            HP_TAG_FOOT = RawFileReaderUtils.stringRead(file);
            HP_TAG_HIT = RawFileReaderUtils.stringRead(file);
            HP_TAG_LH = RawFileReaderUtils.stringRead(file);
            HP_TAG_RH = RawFileReaderUtils.stringRead(file);
            HP_TAG_EFFECT = RawFileReaderUtils.stringRead(file);
            HP_HAIR = RawFileReaderUtils.stringRead(file);
            HP_HAT = RawFileReaderUtils.stringRead(file);
            HP_LEFTHAND = RawFileReaderUtils.stringRead(file);
            HP_RIGHTHAND = RawFileReaderUtils.stringRead(file);
            HP_WING = RawFileReaderUtils.stringRead(file);
            HP_BODY_CAMERA = RawFileReaderUtils.stringRead(file);
            HP_MOUNT = RawFileReaderUtils.stringRead(file);
            HP_TAG_HALO = RawFileReaderUtils.stringRead(file);
            HP_TAG_RUNE = RawFileReaderUtils.stringRead(file);
            TagRenderBody_Parts = RawFileReaderUtils.List_stringRead(file);
            TagRenderModel_Parts = RawFileReaderUtils.List_stringRead(file);
            ReLiveAttConf_stoneId = RawFileReaderUtils.intRead(file);
            ReLiveAttConf_moneyType = RawFileReaderUtils.intRead(file);
            ReLiveAttConf_price = RawFileReaderUtils.intRead(file);
            ReLiveAttConf_reliveCdTime = RawFileReaderUtils.intRead(file);
            ReLiveAttConf_safeHp = RawFileReaderUtils.floatRead(file);
            ReLiveAttConf_resurrecttime = RawFileReaderUtils.intRead(file);
            otherlinecost = RawFileReaderUtils.List_intRead(file);
            buildaccelerate = RawFileReaderUtils.List_intRead(file);
            petlevel_percent = RawFileReaderUtils.intRead(file);
            homepet_walk_fly_ratio = RawFileReaderUtils.intRead(file);
            homepet_fly_out_speed = RawFileReaderUtils.intRead(file);
            homepet_born_effect = RawFileReaderUtils.intRead(file);
            homepet_idle_min_time = RawFileReaderUtils.intRead(file);
            homepet_idle_max_time = RawFileReaderUtils.intRead(file);
            homepet_fly_effect = RawFileReaderUtils.intRead(file);
            girl_meet_grid_emoctid = RawFileReaderUtils.intRead(file);
            boy_meet_boy_emoctid = RawFileReaderUtils.intRead(file);
            boy_meet_grid_emoctid = RawFileReaderUtils.intRead(file);
            idle_emoctid = RawFileReaderUtils.intRead(file);
            walk_emoctid = RawFileReaderUtils.intRead(file);
            fly_emoctid = RawFileReaderUtils.intRead(file);
            json = RawFileReaderUtils.stringRead(file);
            return true;
        }
    }
}
