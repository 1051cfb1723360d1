/*
 * Routes game sound playback through a Unity AudioMixer and a per-group pool of SoundAudioSource
 * objects. A sound id is resolved through SoundConfig to a group config. The group's name selects
 * a cached AudioMixerGroup. Its audioMode decides whether GetSoundAudioSource hands out a pooled
 * or new source, reuses one shared source, or refuses. Sources in use sit in the static mSoundDict
 * by group id and idle ones sit in mSoundEqueue; Enqueue moves a source back, and the UGUID
 * methods search the in-use lists. Group volume is stored in the mixer as dB, converted to and
 * from 0..1 through VolumeDBRange and Curve, and the previous level is kept for unmuting.
 */
using Common;
using ConfigData;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

namespace GameCore
{
    /// <summary>
    /// Registers itself with InstaceDefine as the sound interface in Awake; mixer groups are cached
    /// once Start or a lookup runs InitGroupDict.
    /// </summary>
    public class AudioMixerManager : SharedSingletonBehaviour<AudioMixerManager>, SoundInterface
    {
        /// <summary>
        /// Source of every mixer group and snapshot; the snapshot methods do nothing while it is
        /// null.
        /// </summary>
        public AudioMixer Mixer;
        /// <summary>
        /// 缓存mixer组
        /// </summary>
        protected Dictionary<string, AudioMixerGroup> mMixerGroupDict;

        /// <summary>
        /// 控制某一个输出频道的输出（动态频率）频道
        /// </summary>
        protected Dictionary<string, List<SoundAudioSource>> mOutputSourceDict = new Dictionary<string, List<SoundAudioSource>>();
        /// <summary>
        /// 当前pool中正在播放的声音容器 k: groupId, v:List<SoundAudioSource>
        /// </summary>
        private static Dictionary<int, List<SoundAudioSource>> mSoundDict = new Dictionary<int, List<SoundAudioSource>>();
        /// <summary>
        /// 当前pool中池子中的声音容器 k: groupId, v:Queue<SoundAudioSource>
        /// </summary>
        private static Dictionary<int, Queue<SoundAudioSource>> mSoundEqueue = new Dictionary<int, Queue<SoundAudioSource>>();

        /// <summary>
        /// Cloned by Create under this object's transform; its root must carry a SoundAudioSource,
        /// since Create calls Init on GetComponent's result.
        /// </summary>
        public GameObject ClonePrefab;

        /// <summary>
        /// Moved and toggled by SetListenerPosition and SetListenerActive, which both do nothing
        /// while it is unassigned.
        /// </summary>
        public Transform m_AudioListenerTransform;

        /// <summary>
        /// Maps a 0..1 volume to a 0..1 fraction of VolumeDBRange in ConvertDB; ConvertFloat does
        /// not pass through it, so a level read back equals the one set only where
        /// Curve.Evaluate(v) equals v.
        /// </summary>
        public AnimationCurve Curve;

        #region 总音量动态调整
        /// <summary>
        /// Passed to string.Format with the snapshot index, which appears in the name only when
        /// this string holds a {0} placeholder.
        /// </summary>
        public string snapStr = "Snapshot_";
        /// <summary>
        /// Index of the last snapshot that was found and started; -1 means none yet, and a request
        /// for the same index is ignored until another one succeeds.
        /// </summary>
        private int mSnapId = -1;

        /// <summary>
        /// 音量静音的映射
        /// </summary>
        private Dictionary<int, float> mLastMuteDict = new Dictionary<int, float>();

        /// <summary>
        /// 声音分贝转线性数值的公式
        /// </summary>
        public Vector2 VolumeDBRange = new Vector2(-80, 20);

        #endregion
        /// <summary>
        /// Holds a play count and an interval; the interval's -1 default matches the value
        /// GetSoundAudioSource treats as no time window.
        /// </summary>
        public class JsonParamCfg
        {
            public int playMaxCount { get; set; }
            public float playIntervalTime { get; set; } = -1;
        }
        #region 混音测试
        private int testGroupId;
        private float testGroupValue;
        /// <summary>
        /// Applies testGroupValue as a 0..1 level to testGroupId through SetGroupVolume, which also
        /// records the previous level for unmuting.
        /// </summary>
        private void TestSetFloat()
        {
            SetGroupVolume(testGroupId, testGroupValue);
        }

        private int testSnapIdx;
        private float testSnapTime;
        /// <summary>
        /// Defaults to unscaled time, so a test transition still advances while Time.timeScale is
        /// zero.
        /// </summary>
        private bool igonreTimeScale = true;
        /// <summary>
        /// Starts a transition to snapshot testSnapIdx over testSnapTime seconds; it is skipped
        /// when that index already equals mSnapId.
        /// </summary>
        private void TestSnap()
        {
            TransitionToSnapshot(testSnapIdx, testSnapTime, igonreTimeScale);
        }
        #endregion
        protected override void Awake()
        {
            // base.Awake runs first, then this component is handed to InstaceDefine through
            // SetSoundInstance.
            base.Awake();
            Singleton<InstaceDefine>.Instance().SetSoundInstance(this);
        }

        // Start is called before the first frame update
        void Start()
        {
            // Builds the name-to-group cache; GetAudioMixerGroup also calls InitGroupDict, so
            // lookups made before Start still work.
            InitGroupDict();
        }

        protected override void OnDestroy()
        {
            // The pool dictionaries are static and outlive this object, so in-use sources are
            // released here and both dictionaries emptied before base.OnDestroy.
            foreach (var kv in mSoundDict)
            {
                var list = kv.Value;
                // Walks backward so the loop stays valid if ReleaseSelf removes the source from
                // this list.
                for (int idx = list.Count - 1; idx >= 0; idx--)
                {
                    SoundAudioSource v = list[idx];
                    v.ReleaseSelf();
                }
            }
            mSoundDict.Clear();
            // Idle sources are only dropped from the queue here, not released.
            mSoundEqueue.Clear();
            base.OnDestroy();

        }

        private void InitGroupDict() {
            // Runs once; later calls see a non-null dictionary and return, so groups added to
            // Mixer afterwards are not picked up.
            if (mMixerGroupDict == null) {
                mMixerGroupDict = new Dictionary<string, AudioMixerGroup>();
                // An empty path matches every group in the mixer, and each is then keyed by its
                // name.
                var groups = Mixer.FindMatchingGroups("");
                foreach (var group in groups) {
                    mMixerGroupDict.Add(group.name, group);
                }
            }
        }

        /// <summary>
        /// Goes from group id to config name to mixer group; returns null when the config is
        /// missing (already logged) or when no mixer group has that name.
        /// </summary>
        public AudioMixerGroup GetAudioMixerGroup(int groupId) {
            soundcommonconfig groupCfg = GetGroupCfgByGroupId(groupId);
            if (groupCfg == null) {
                return null;
            }
            string groupName = groupCfg.name;
            return GetAudioMixerGroup(groupName);
        }

        public AudioMixerGroup GetAudioMixerGroup(string groupName) {
            InitGroupDict();
            AudioMixerGroup group = null;
            // TryGetValue leaves group null on a miss, so unknown names return null.
            mMixerGroupDict.TryGetValue(groupName, out group);
            return group;
        }

        /// <summary>
        /// 设置混音组某一个参数
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void SetFloat(int groupId, string key, float val) {
            // Writes an exposed mixer parameter by name on the mixer that owns the group; with a
            // missing config or group nothing is written.
            soundcommonconfig groupCfg = GetGroupCfgByGroupId(groupId);
            if (groupCfg == null) {
                return;
            }
            var group = GetAudioMixerGroup(groupCfg.name);
            if (group != null) {
                group.audioMixer.SetFloat(key, val);
            }
        }

        /// <summary>
        /// 获取混音组某一个参数
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="key"></param>
        public float GetFloat(int groupId, string key) {
            soundcommonconfig groupCfg = GetGroupCfgByGroupId(groupId);
            // Callers get -10000 when the mixer group is not found; GetGroupVolume turns that into
            // (-10000+80)/100 = -99.2 with the default range.
            float res = -10000f;
            var group = GetAudioMixerGroup(groupCfg.name);
            if (group != null) {
                group.audioMixer.GetFloat(key, out res);
            }
            return res;
        }

        /// <summary>
        /// 添加一个pool中不希望被静音的输出频道对象，当某一个频道静音的时候，需要添加到中
        /// 这个方法必须在SetOutputMixer后面
        /// </summary>
        /// <param name="source"></param>
        public void AddOutputSource(string groupName, SoundAudioSource source) {
            // Lists are keyed by group name and hold each source once; ClearGroupAudio later stops
            // and empties the list for that name.
            List<SoundAudioSource> list = null;
            if (!mOutputSourceDict.TryGetValue(groupName, out list)) {
                list = new List<SoundAudioSource>();
                mOutputSourceDict.Add(groupName, list);
            }
            if (!list.Contains(source))
                list.Add(source);
        }

        /// <summary>
        /// 移除一个pool中不希望被静音的输出频道对象，当某一个频道静音的时候，需要添加到中
        /// 这个方法必须在SetOutputMixer后面
        /// </summary>
        /// <param name="source"></param>
        public void RemoveOutputSource(string groupName, SoundAudioSource source) {
            List<SoundAudioSource> list = null;
            // Unknown group names are ignored.
            if (!mOutputSourceDict.TryGetValue(groupName, out list)) {
                //可能已经不存在了（比如说scene已经切换了）
                return;
            }
            if (list.Contains(source))
                list.Remove(source);
        }

        /// <summary>
        /// 设置声音输出的混音器
        /// </summary>
        /// <param name="source"></param>
        /// <param name="soundId"></param>
        public void SetOutputMixer(AudioSource source, int soundId) {
            // Assigns the mixer group named by the sound's group config to the AudioSource; with
            // no config nothing changes, and with no matching mixer group the output becomes null.
            soundcommonconfig groupCfg = GetGroupCfgBySoundId(soundId);
            if (groupCfg == null) {
                return;
            }
            int groupId = groupCfg.id;
            string groupName = groupCfg.name;
            var mixergroup = GetAudioMixerGroup(groupName);
            if (source != null) {
                source.outputAudioMixerGroup = mixergroup;
            }
        }

        /// <summary>
        /// 得到声音输出的混音器
        /// </summary>
        /// <param name="source"></param>
        /// <param name="groupName">混音器频道</param>
        public AudioMixerGroup GetOutputMixer(AudioSource source, string groupName) {
            // Returns the group the source currently outputs to, or null when source is null.
            AudioMixerGroup mixergroup = GetAudioMixerGroup(groupName);
            if (source != null) {
                return source.outputAudioMixerGroup;
            }
            return null;
        }

        /// <summary>
        /// 获取快照对象
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public AudioMixerSnapshot GetSnapShot(int idx) {
            // With a placeholder, for example "Snapshot_{0}" and idx 2, the name is "Snapshot_2";
            // FindSnapshot returns null when no snapshot has that name.
            var snapShotName = string.Format(snapStr, idx);
            if (Mixer != null) {
                return Mixer.FindSnapshot(snapShotName);
            }
            return null;
        }

        /// <summary>
        /// 切换混音快照过渡 or set
        /// </summary>
        /// <param name="snapShot">混音快照</param>
        /// <param name="transTime">过渡时间</param>
        /// <param name="igonreTimeScale">过渡时是否不受TimeScale影响（背景音乐不需要考虑TimeScale修改）</param>
        void TransitionToSnapshot(AudioMixerSnapshot snapShot, float transTime, bool igonreTimeScale = true) {
            /// 快照是基于音量的衰减
            if (snapShot != null && Mixer != null) {
                // The update mode is set on the whole mixer, not per snapshot; UnscaledTime keeps
                // the fade moving while timeScale is changed or zero.
                Mixer.updateMode = igonreTimeScale ? AudioMixerUpdateMode.UnscaledTime : AudioMixerUpdateMode.Normal;
                // Blends the mixer to this snapshot's values over transTime seconds.
                snapShot.TransitionTo(transTime);
            }
        }

        /// <summary>
        /// 混音快照
        /// </summary>
        /// <param name="idx">混音快照下标</param>
        /// <param name="transTime"></param>
        public void TransitionToSnapshot(int idx, float transTime, bool igonreTimeScale) {
            // A repeat request for the current index returns at once, even with a different
            // transTime.
            if (mSnapId == idx) return;
            if (Mixer != null) {
                var snapShot = GetSnapShot(idx);
                if (snapShot != null) {
                    // mSnapId changes only when the snapshot exists, so a failed lookup leaves the
                    // previous index in place.
                    mSnapId = idx;
                    TransitionToSnapshot(snapShot, transTime, igonreTimeScale);
                }
               
            }
        }
        /// <summary>
        /// 获取声音配置
        /// </summary>
        /// <param name="soundId"></param>
        /// <returns></returns>
        public soundconfig GetSoundCfgBySoundId(int soundId) {
            // Logs an error and returns null for an unknown id; GetGroupCfgBySoundId and
            // GetSoundAudioSource build on this.
            var soundCfg = Singleton<SoundConfig>.Instance().GetConfig(soundId);
            if (soundCfg == null) {
                Debug.LogErrorFormat("没有找到id为{0}的声音配置", soundId);
                return null;
            }
            return soundCfg;
        }

        /// <summary>
        /// 获取混音组配置
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public soundcommonconfig GetGroupCfgByGroupId(int groupId) {
            // Logs an error and returns null for an unknown group id, so every group-based method
            // can stop on null.
            var groupCfg = Singleton<SoundConfig>.Instance().GetCommonconfig(groupId);
            if (groupCfg == null) {
                Debug.LogErrorFormat("没有找到id为{0}的混音组配置", groupId);
                return null;
            }
            return groupCfg;
        }

        /// <summary>
        /// 获取混音组配置(使用音频Id查找)
        /// </summary>
        /// <param name="soundId"></param>
        /// <returns></returns>
        public soundcommonconfig GetGroupCfgBySoundId(int soundId) {
            var soundCfg = GetSoundCfgBySoundId(soundId);
            if (soundCfg == null) {
                return null;
            }
            // The sound's group field is the id of its mixer group config.
            int groupId = soundCfg.group;
            return GetGroupCfgByGroupId(groupId);
        }
        /// <summary>
        /// 播放一个声音
        /// </summary>
        /// <returns>播放的个体uguid, -1表示错误</returns>
        public int Play(int soundId, float volumeWeight = 1f, bool loop = false, float loopInterval = 0f,
            int priority = (int)SoundAudioSource.SoundAudioSourcePriority.Medium, float fadeTime = 0f, bool isPitchSynchroTimeScale = false, Action<AudioSource, float> changePitchFun = null
            ) {
            // Null from GetSoundAudioSource, as for an unknown sound, a reached play cap or a
            // master group, becomes -1.
            var source = GetSoundAudioSource(soundId);
            if (source != null) {
                // Distance settings are fixed at 1 and 500 with linear rolloff; PlayScene lets
                // callers choose them.
                int UGUID = source.Play(soundId, volumeWeight, priority, loop, loopInterval,
                    1, 500, (int)UnityEngine.AudioRolloffMode.Linear, fadeTime, isPitchSynchroTimeScale, changePitchFun);
                return UGUID;
            }
            return -1;
        }

        /// <summary>
        /// 播放一个场景声音 指定最大衰减距离
        /// </summary>
        public int PlayScene(int soundId, float volumeWeight = 1f, bool loop = false, float loopInterval = 0f,
            int priority = (int)SoundAudioSource.SoundAudioSourcePriority.Medium ,float minDistance = 1, float maxDistance = 500,
            int rolloffMode = (int)UnityEngine.AudioRolloffMode.Linear, float fadeTime = 0f, bool isPitchSynchroTimeScale = false, Action<AudioSource, float> changePitchFun = null) {

            var source = GetSoundAudioSource(soundId);
            if (source != null) {
                // rolloffMode is taken as an int, so callers cast AudioRolloffMode values.
                int UGUID = source.Play(soundId, volumeWeight, priority, loop, loopInterval, minDistance, maxDistance, rolloffMode, fadeTime, isPitchSynchroTimeScale, changePitchFun);
                return UGUID;
            }
            return -1;
        }
        
        public int PlaySource(SoundAudioSource source, int soundId, float volumeWeight = 1f, bool loop = false, float loopInterval = 0f,
            int priority = (int)SoundAudioSource.SoundAudioSourcePriority.Medium ,float minDistance = 1f, float maxDistance = 500f,
            int rolloffMode = (int)UnityEngine.AudioRolloffMode.Linear) {


            // Caller-owned sources skip the pool; a source without IsHoldSelf only gets an error
            // logged and still plays, here with no fade and no pitch callback.
            if (!source.IsHoldSelf) {
                Debug.LogErrorFormat("请设置IsHoldSelf为true");
            }
            int UGUID = source.Play(soundId, volumeWeight, priority, loop, loopInterval, minDistance, maxDistance, rolloffMode, 0f, false, null);
            return UGUID;
        }
        /// <summary>
        /// 停止当前soundId的所有声音
        /// </summary>
        /// <param name="soundId"></param>
        public void Stop(int soundId) {
            // Only the in-use list of the sound's own group is scanned, and every source there
            // with this soundId is stopped, not just the first.
            var groupCfg = GetGroupCfgBySoundId(soundId);

            if (groupCfg == null) {
                return;
            }
            int groupId = groupCfg.id;
            foreach (var kv in mSoundDict) {
                if (kv.Key == groupId) {
                    for (int i = 0; i < kv.Value.Count; i++) {
                        SoundAudioSource v = kv.Value[i];
                        if (v.SoundId == soundId) {
                            v.Stop();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据UGUID停止sound
        /// </summary>
        /// <param name="UGUID"></param>
        public void StopByUGUID(int UGUID) {
            // Searches every group's in-use list and stops only the first source with this UGUID.
            foreach (var kv in mSoundDict) {

                for (int i = 0; i < kv.Value.Count; i++) {
                    SoundAudioSource v = kv.Value[i];
                    if (v.UGUID == UGUID) {
                        v.Stop();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 根据UGUID获取AudioSource
        /// </summary>
        /// <param name="UGUID"></param>
        public AudioSource GetAudioByUGUID(int UGUID) {
            // Returns the Unity AudioSource behind the first matching in-use source, or null when
            // the UGUID is in no in-use list.
            foreach (var kv in mSoundDict) {
                for (int i = 0; i < kv.Value.Count; i++) {
                    SoundAudioSource v = kv.Value[i];
                    if (v.UGUID == UGUID) {
                        return v.Audio;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 渐变关闭
        /// </summary>
        /// <param name="UGUID"></param>
        /// <param name="fadeTime"></param>
        /// <param name="callBack"></param>
        public void DoFadeOutToStopByUGUID(int UGUID, float fadeTime, Action callBack = null) {
            // Fades the first match out over fadeTime and passes callBack to it; when the UGUID is
            // not found nothing happens and callBack is not called here.
            foreach (var kv in mSoundDict) {

                for (int i = 0; i < kv.Value.Count; i++) {
                    SoundAudioSource v = kv.Value[i];
                    if (v.UGUID == UGUID) {
                        v.DoFadeOutToStop(fadeTime, callBack);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 设置一个播放中的声音音量
        /// </summary>
        /// <param name="UGUID"></param>
        /// <param name="volume"></param>
        public void SetVolumeByUGUID(int UGUID, float volume) {
            // Sets the volume of the first match only; SetVolumeWeightByUGUID changes the separate
            // weight value instead.
            foreach (var kv in mSoundDict) {

                for (int i = 0; i < kv.Value.Count; i++) {
                    SoundAudioSource v = kv.Value[i];
                    if (v.UGUID == UGUID) {
                        v.SetVolume(volume);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 设置一个播放中的声音权重
        /// </summary>
        /// <param name="UGUID"></param>
        /// <param name="volume"></param>
        public void SetVolumeWeightByUGUID(int UGUID, float volume) {
            foreach (var kv in mSoundDict) {
                for (int i = 0; i < kv.Value.Count; i++) {
                    SoundAudioSource v = kv.Value[i];
                    if (v.UGUID == UGUID) {
                        v.SetVolumeWeight(volume);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 设置某一个频道的音量
        /// </summary>
        public void SetGroupVolume(int groupId, float val) {
            // val is a 0..1 level. The current dB is read first and stored as a 0..1 value in
            // mLastMuteDict, replacing any earlier entry, so SetMute can restore it. Example with
            // -80..20: a group at 0 dB stores 0.8, then val 0.5 is written as
            // Curve.Evaluate(0.5)*100-80 dB.
            soundcommonconfig channel = GetGroupCfgByGroupId(groupId);
            if (channel == null) {
                return;
            }
            var key = channel.volumeKey;
            float db = GetFloat(groupId, key);//先获取当前组db
            if (mLastMuteDict.ContainsKey(groupId))
                mLastMuteDict.Remove(groupId);
            float f = ConvertFloat(db);     //将dbv值转化为0-1值，存储为静音静音默认值
            mLastMuteDict.Add(groupId, f);
            float volume = ConvertDB(val);
            SetFloat(groupId, key, volume);
        }

        /// <summary>
        /// 获取某一个频道的音量
        /// </summary>
        public float GetGroupVolume(int groupId) {

            // Returns -1 for an unknown group; otherwise the mixer dB mapped linearly into 0..1,
            // so -30 dB gives 0.5 with the default range.
            var groupCfg = GetGroupCfgByGroupId(groupId);
            if (groupCfg == null) {
                return -1;
            }

            var key = groupCfg.volumeKey;
            float db = GetFloat(groupId, key);
            return ConvertFloat(db);
        }

        /// <summary>
        /// 清除某一个频道
        /// logic层决定什么时候调用（一般用在切换场景，清除多余的声音）
        /// </summary>
        public void ClearGroupAudio(int groupId) {

            // Only sources registered through AddOutputSource under the group's name are stopped
            // and forgotten; pooled sources in mSoundDict are left to StopGroup.
            var groupCfg = GetGroupCfgByGroupId(groupId);
            if (groupCfg == null) {
                return;
            }

            var name = groupCfg.name;
            List<SoundAudioSource> list = null;
            if (mOutputSourceDict.TryGetValue(name, out list)) {
                // Walks backward so the loop stays valid if Stop changes this list.
                for (int idx = list.Count - 1; idx >= 0; idx--) {
                    SoundAudioSource v = list[idx];
                    v.Stop();
                }
                list.Clear();
            }
        }

        public void StopGroup(int groupId) {

            // Stops every in-use source of the group without changing the lists here.
            foreach (var kv in mSoundDict) {
                if (kv.Key == groupId) {
                    for (int i = 0; i < kv.Value.Count; i++) {
                        SoundAudioSource v = kv.Value[i];
                        v.Stop();
                    }
                }
            }
        }
        /// <summary>
        ///  设置静音
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="isMute"></param>
        public void SetMute(int groupId, bool isMute) {
            // db here holds the 0..1 level, not decibels. A group already at exactly 0 is not
            // muted again, so its stored pre-mute level is not overwritten with 0.
            float db = GetGroupVolume(groupId);
            if (db == 0 && isMute)
                return;
            if (isMute) {
                // SetGroupVolume saves the current level first, which is what unmuting returns to.
                SetGroupVolume(groupId, 0);
            }
            else {
                // With no stored level, as for a group never set, unmuting falls back to 0.5.
                if (mLastMuteDict.TryGetValue(groupId, out db)) {
                    // SetGroupVolume overwrites the entry with the muted level it read first, so
                    // the next line puts the restored level back; unmuting twice keeps the same
                    // value.
                    SetGroupVolume(groupId, db);
                    mLastMuteDict[groupId] = db;
                }
                else
                    SetGroupVolume(groupId, 0.5f);
            }
        }

        /// <summary>
        /// 释放pool功能所有申请的空间
        /// </summary>
        public void ReleaseAll() {
            // Releases in-use sources and empties mSoundDict; idle sources in mSoundEqueue are
            // kept.
            foreach (var kv in mSoundDict) {
                var list = kv.Value;
                for (int idx = list.Count - 1; idx >= 0; idx--) {
                    SoundAudioSource v = list[idx];
                    v.ReleaseSelf();
                }
            }
            mSoundDict.Clear();
        }

        /// <summary>
        /// 判断频道是否静音
        /// </summary>
        /// <param name="groupId">频道id</param>
        /// <returns>是否静音，true静音，false不静音</returns>
        public bool IsMute(int groupId) {
            // True only when the converted level is exactly 0, meaning the mixer value equals
            // VolumeDBRange.x (-80 dB by default); an unknown group yields -1 and so false.
            var val = GetGroupVolume(groupId);
            return val == 0;
        }

        public SoundAudioSource Create(bool holdSelf = false) {
            // Clones the prefab under this manager without keeping world position; holdSelf is
            // passed on to Init.
            GameObject obj = CloneUtility.CloneGameObject(ClonePrefab, transform, false);
            SoundAudioSource source = obj.GetComponent<SoundAudioSource>();
            source.Init(holdSelf);
            return source;
        }

        /// <summary>
        /// 获取一个字节点
        /// </summary>
        /// <returns></returns>
        public SoundAudioSource GetSoundAudioSource(int soundId, bool holdSelf = false) {
            // Both configs are needed: the group gives the id and mode, the sound gives the repeat
            // limits. Either lookup logs its own error when missing.
            var groupCfg = GetGroupCfgBySoundId(soundId);
            soundconfig soundCfg = GetSoundCfgBySoundId(soundId);
            if (groupCfg == null) {
                return null;
            }
            if (soundCfg == null) {
                return null;
            }
            int groupId = groupCfg.id;
            //比较内聚的音轨方式
            int audioMode = groupCfg.audioMode;
            // Entry 0 is the most copies of this sound allowed and entry 1 a time window in
            // seconds; missing entries leave 0 (no cap) and -1 (no window).
            List<float> cfgArr = soundCfg.playSameParam;
            int playMaxCount = 0;
            float playMaxInterval = -1;
            if (cfgArr != null) {
                if (cfgArr.Count >= 1)
                    playMaxCount = (int)cfgArr[0];
                if (cfgArr.Count >= 2)
                    playMaxInterval = cfgArr[1];
            }

            //判断是否达到最大播放数量
            SoundAudioSource source = null;
            // In this mode each request gets its own source, subject to the play cap.
            if (audioMode == (int)SoundAudioSource.SoundAudioSourceMode.NonPolling) {
                List<SoundAudioSource> list = null;
                if (!mSoundDict.TryGetValue(groupId, out list)) {
                    list = new List<SoundAudioSource>();
                    mSoundDict.Add(groupId, list);
                }
                if (playMaxCount > 0) {
                    int cnt = 0;
                    // Example with playSameParam [2, 0.5]: if two in-use sources with this soundId
                    // have a Stamp within 0.5 s of now, cnt is 2 and null is returned; with only
                    // one inside the window a source is handed out. Without a window every in-use
                    // copy counts.
                    float ts = Time.realtimeSinceStartup;
                    for (int i = 0; i < list.Count; i++) {
                        SoundAudioSource v = list[i];
                        if (v.SoundId == soundId) {
                            if (playMaxInterval >= 0) {
                                if (ts - v.Stamp <= playMaxInterval)
                                    ++cnt;//找到间隔范围内的个数
                            }
                            else
                                ++cnt;
                        }
                    }
                    if (cnt >= playMaxCount)
                        return null;
                }

                Queue<SoundAudioSource> eque = null;
                bool find = false;
                // An idle source of this group is reused first; a new clone is made only when the
                // queue is empty or missing.
                if (mSoundEqueue.TryGetValue(groupId, out eque)) {
                    if (eque.Count > 0) {
                        source = eque.Dequeue();
                        find = true;
                    }
                }
                if (!find) {
                    source = Create(holdSelf);
                }
                // The source joins the group's in-use list, where Stop, the UGUID lookups and the
                // play cap find it.
                if (!list.Contains(source))
                    list.Add(source);
                return source;
            }
            else {
                // Returns the group's first in-use source again, so requests share that source;
                // one is taken from the queue or created only while the list is empty, and no play
                // cap applies.
                if (audioMode == (int)SoundAudioSource.SoundAudioSourceMode.AverageAssignment) {
                    List<SoundAudioSource> list = null;
                    if (mSoundDict.TryGetValue(groupId, out list)) {
                        if (list.Count > 0) {
                            return list[0];
                        }
                    }
                    else {
                        list = new List<SoundAudioSource>();
                        mSoundDict.Add(groupId, list);
                    }
                    Queue<SoundAudioSource> eque = null;
                    bool find = false;
                    if (mSoundEqueue.TryGetValue(groupId, out eque)) {
                        if (eque.Count > 0) {
                            source = eque.Dequeue();
                            find = true;
                        }
                    }
                    if (!find) {
                        source = Create(holdSelf);
                    }
                    if (!list.Contains(source))
                        list.Add(source);

                    return source;
                }
                else {
                    // Master groups only carry volume for their children; any other mode also ends
                    // in null, without a log.
                    if (audioMode == (int)SoundAudioSource.SoundAudioSourceMode.MasterSwitchboard) {
                        Debug.LogErrorFormat("总控台{0}仅用作调节子音轨的音量，不支持作为音轨！请修改音效{1}的group配置", groupId, soundId);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 入队
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="audioSource"></param>
        public void Enqueue(int groupId, SoundAudioSource audioSource) {
            // Moves a source from the group's in-use list to its idle queue, where each source
            // appears at most once; both containers are created when missing.
            Queue<SoundAudioSource> eque = null;
            if (!mSoundEqueue.TryGetValue(groupId, out eque)) {
                eque = new Queue<SoundAudioSource>();
                mSoundEqueue.Add(groupId, eque);
            }
            if (!eque.Contains(audioSource))
                eque.Enqueue(audioSource);

            List<SoundAudioSource> list = null;
            if (!mSoundDict.TryGetValue(groupId, out list)) {
                list = new List<SoundAudioSource>();
                mSoundDict.Add(groupId, list);
            }
            if (list.Contains(audioSource))
                list.Remove(audioSource);
        }

        /// <summary>
        /// Enables or disables the listener object; nothing happens when it is unassigned.
        /// </summary>
        public void SetListenerActive(bool flag) {
            if (m_AudioListenerTransform == null)
                return;
            m_AudioListenerTransform.gameObject.SetActive(flag);
        }

        /// <summary>
        /// Moves the listener to a world position; nothing happens when it is unassigned.
        /// </summary>
        public void SetListenerPosition(Vector3 position) {
            if (m_AudioListenerTransform == null)
                return;
            m_AudioListenerTransform.position = position;
        }

        /// <summary>
        /// Linear map from dB to a fraction of VolumeDBRange: with -80..20, -80 gives 0, 20 gives 1
        /// and 0 dB gives 0.8; values outside the range are not clamped.
        /// </summary>
        public float ConvertFloat(float db) {
            return (db - VolumeDBRange[0]) / (VolumeDBRange[1] - VolumeDBRange[0]);
        }

        public float ConvertDB(float val) {
            // Passes val through Curve and scales the result into VolumeDBRange: a curve value of
            // 0.6 gives 0.6*100-80 = -20 dB with the default range.
            return Curve.Evaluate(val) * (VolumeDBRange[1] - VolumeDBRange[0]) + VolumeDBRange[0];
        }
    }
}
