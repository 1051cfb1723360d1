/*
 * Records push-to-talk voice messages to local files, uploads them, optionally turns them into
 * text, and plays recordings back, downloading a recording first when no local copy exists. A
 * recording moves through StartRecord, StopRecord and StartUploadFile, then the upload callback,
 * StartTranslate and the speech callback, and ends in InvokeFinishCompleteAction, which gives the
 * registered handlers the stored args, file id, CK id, length and text. Playback starts in
 * PlayVoice, which looks up a file id in the CK-to-file-id map filled by AddFileId. The engine's
 * callbacks arrive through Poll in Update. StopMusic lowers one audio mixer group's volume while
 * recording or playing, and PlayMusic raises it again. InitGVoice must succeed before any record
 * call works.
 */
using UnityEngine;
using System.IO;
using GME;
using System;
using System.Collections.Generic;
using Common;
using VELNOZO;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine.Audio;
using GameCore;
using Lua;

/// <summary>
/// GME组件,语音输入系统
/// </summary>
/// 
[APILevel(APILevel.Level3, "GME by valtavo 20230527", null)]
public class GMECompoment : MonoBehaviour, IGameStateListener
{
#region --Member--
    /// <summary>
    /// Negative codes this component returns itself; every public method that returns int uses 0
    /// for success.
    /// </summary>
    public enum errType
    {
        eHandleLast = -1,
        eUnSetCompleteAction = -2,
        eRecordTimeShort = -3,
        eCKNull = -4,
        eNotFileId = -5,
    }
    /// <summary>
    /// Set in Awake; GetCKID reads the connect symbol through it.
    /// </summary>
    public static GMECompoment Instance = null;
    public VELNOZOWidgetBase Widget;
    protected VELNOZOLuaFunction mVELNOZOLuaFunction;
    //腾讯游戏语音
    protected ITMGContext mEngine = null;
    //初始化是否成功
    private bool mInitSuccess = false;
    /// <summary>
    /// Returned unchanged by StartRecord, StopRecord and CancelRecord while initialization has not
    /// succeeded.
    /// </summary>
    private int mInitErrCode = 0;
    //CK连接符
    public string mConnectSymbols = "_SPLITER_";
    //是否开启语音转文字
    public bool mEnableSpeech = true;
    //是否处理录音
    private bool mHandleRecord = false;
    //上次录音CK
    private string mRecordCKId = "";
    //上次录音时间
    private int mRecordLen = 0;
    //上次录音给的参数
    private string mRecordParams;
    //记录录音开始时间戳
    private double mRecordStartStamp;
    //记录录音结束时间戳
    private double mRecordEndStamp;
    //当前播放语音的fid
    private string mPlayingFileId = "";
    /// <summary>
    /// True from the start of a play or a download until ClearPlayData, so it also covers the
    /// download stage.
    /// </summary>
    private bool mIsPlaying = false;

    //演员ID缓存
    private string mActorId = "";

    //回调交互
    //string params string fileid string ckid int time string finalStr
    private System.Action<string> mPlayCompleteAction;
    private System.Action<string> mPlayBeginAction;
    /// <summary>
    /// StartRecord refuses to run while no handler is registered here.
    /// </summary>
    private System.Action<string, string, string, int, string> mFinishCompleteAction;

    //CKID与文件ID对应表
    private Dictionary<string, string> mFileKeyValueList = new Dictionary<string, string>();
    /// <summary>
    /// GetAuthBuffer passes this through int.Parse, so it must stay a decimal integer string.
    /// </summary>
    private static string appid = "0000000000";
    private static string appkey = "YOUR_GME_APP_KEY";
    /// <summary>
    /// Group id that PlayMusic and StopMusic look up in the AudioMixerManager config to find the
    /// mixer and its volume key.
    /// </summary>
    public int GroupId = 1;
    /// <summary>
    /// StopMusic targets minVolume and PlayMusic targets maxVolume.
    /// </summary>
    public int minVolume = -80;
    public int maxVolume = 0;
    //声音播放防截断时间-秒
    public float mEnterFadeTime = 0.5f;
    /// <summary>
    /// A value of 0 makes StopMusic set the volume at once instead of fading it.
    /// </summary>
    public float mExitFadeTime = 0f;
    //音量渐变变量
    protected static TweenerCore<float, float, FloatOptions> mTweener = null;
    /// <summary>
    /// Writes only when the app config flag log.enableFileLog is true.
    /// </summary>
    public static void Log(string str)
    {
        if (AppDataModel.AppConfig_GetBool("log.enableFileLog", false))
        {
            Debug.Log(string.Format("gvoice message:{0}", str));
        }
    }
#endregion
#region --Life--
    public void StartupApplication ()
    {
    }
    public void EnterGameState (){}
    /// <summary>
    /// Drops the CK map, the play-end handlers and any pending recording; the finish and play-begin
    /// handlers stay registered.
    /// </summary>
    public void LeaveGameState ()
    {
        mFileKeyValueList.Clear();
        mPlayCompleteAction = null;
        ClearRecordData();
    }
    public void QuitApplication ()
    {
        mFileKeyValueList.Clear();
        ClearRecordData();
    }

    // 程序挂起时暂停引擎，恢复时继续
    public void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus)
        {
            if (null == mEngine)
                return;
            mEngine.Pause();
        }
        else
        {
            if (null == mEngine)
                return;
            mEngine.Resume();
        }
    }

    /// <summary>
    /// CreatDirectory deletes everything already in the voice directory, so no recording cached in
    /// an earlier run survives startup.
    /// </summary>
    protected void Awake()
    {
        Instance = this;
        GMECompoment.CreatDirectory(Path.Combine(FileSystem.GamePath.writablePath, mSaveDirectoryName));
        Widget = gameObject.GetComponent<VELNOZOWidgetBase>();
        if (Widget == null)
        {
            Widget = gameObject.AddComponent<VELNOZOWidgetBase>();
        }
        mVELNOZOLuaFunction = gameObject.GetComponent<VELNOZOLuaFunction>();
        if (mVELNOZOLuaFunction == null)
        {
            mVELNOZOLuaFunction = gameObject.AddComponent<VELNOZOLuaFunction>();
        }
    }
    /// <summary>
    /// The engine's upload, download, play and speech callbacks are handled here, so without this
    /// call the voice pipeline stalls after each engine request.
    /// </summary>
    void Update()
    {
        if (mEngine != null)
            mEngine.Poll();
    }
#endregion
    #region --Music--
    /// <summary>
    /// Raises the group volume to maxVolume, fading over mEnterFadeTime when that is positive.
    /// </summary>
    public void PlayMusic()
    {
        AudioMixerManager mixerMgr = SharedSingletonBehaviour<AudioMixerManager>.Instance;
        var cfg = mixerMgr.GetGroupCfgByGroupId(GroupId);
        if (cfg == null)
            return;
        string key = cfg.volumeKey;
        AudioMixerGroup group = mixerMgr.GetAudioMixerGroup(cfg.name);
        // Kills the running fade first so two tweens do not write the same mixer key at once.
        if (mTweener != null)
            mTweener.Kill();
        mTweener = null;
        if (group.audioMixer == null)
            return;
        if (mEnterFadeTime > 0)
        {
            Log("voice music fade enter");
            mTweener = DOFadeMusic(group.audioMixer, key, maxVolume, mEnterFadeTime);
        }
        else
        {
            Log("voice music enter");
            group.audioMixer.SetFloat(key, maxVolume);
        }
    }
    /// <summary>
    /// Lowers the group volume to minVolume, the mirror of PlayMusic.
    /// </summary>
    public void StopMusic()
    {
        AudioMixerManager mixerMgr = SharedSingletonBehaviour<AudioMixerManager>.Instance;
        var cfg = mixerMgr.GetGroupCfgByGroupId(GroupId);
        if (cfg == null)
            return;
        string key = cfg.volumeKey;
        AudioMixerGroup group = mixerMgr.GetAudioMixerGroup(cfg.name);
        if (mTweener != null)
            mTweener.Kill();
        mTweener = null;
        if (group.audioMixer == null)
            return;
        if (mExitFadeTime > 0)
        {
            Log("voice music fade exit");
            mTweener = DOFadeMusic(group.audioMixer, key, minVolume, mExitFadeTime);
        }
        else
        {
            Log("voice music exit");
            group.audioMixer.SetFloat(key, minVolume);
        }
    }

    /// <summary>
    /// The getter reads the current mixer value through GetFloat, so the fade starts from whatever
    /// the mixer holds now. SetTarget ties the tween to the mixer.
    /// </summary>
    public static TweenerCore<float, float, FloatOptions> DOFadeMusic(AudioMixer target, string volumeKey, float endValue, float duration)
    {
        if (target == null)
            return null;
        // The fade target is clamped into the 0..1 range before tweening.
        if (endValue < 0f)
            endValue = 0f;
        else if (endValue > 1f)
            endValue = 1f;
        float outValue = 0f;
         TweenerCore<float, float, FloatOptions> tweener =  DOTween.To(() =>{target.GetFloat(volumeKey,out outValue);return outValue;}, x =>{target.SetFloat(volumeKey, x);}, endValue, duration);
        tweener.SetTarget(target);
        return tweener;
    }

	#endregion
        #region --Voice Logic--
    //注册语音回调
    public void RegisterTranslatorCompleteAction(System.Action<string, string, string, int, string> handler)
    {
        // Removing the handler first means registering the same handler twice leaves only one
        // copy.
        if (mFinishCompleteAction != null)
            mFinishCompleteAction -= handler;
        mFinishCompleteAction += handler;
    }
    public void UnRegisterTranslatorCompleteAction(System.Action<string, string, string, int, string> handler)
    {
        if (mFinishCompleteAction != null)
            mFinishCompleteAction -= handler;
    }
    //注册开始语音播放回调
    public void RegisterPlayStartAction(System.Action<string> playStartAction)
    {
        if (mPlayBeginAction != null)
            mPlayBeginAction -= playStartAction;
        mPlayBeginAction += playStartAction;
    }
    public void UnRegisterPlayStartAction(System.Action<string> playStartAction)
    {
        if (mPlayBeginAction != null)
            mPlayBeginAction -= playStartAction;
    }
    //注册结束语音播放回调
    public void RegisterPlayEndAction(System.Action<string> playEndAction)
    {
        if (mPlayCompleteAction != null)
            mPlayCompleteAction -= playEndAction;
        mPlayCompleteAction += playEndAction;
    }
    public void UnRegisterPlayEndAction(System.Action<string> playEndAction)
    {
        if (mPlayCompleteAction != null)
            mPlayCompleteAction -= playEndAction;
    }
    //初始化GVOICE
    public int InitGVoice()
    {
        // The open id is 14 digits of local time followed by a random number from 1 to 998, so
        // each call uses a new identity.
        string openId = System.DateTime.Now.ToString("yyyyMMddHHmmss") + new System.Random().Next(1,999).ToString();
        mEngine = ITMGContext.GetInstance();
        // A failed Init stores its code and leaves mInitSuccess false, so later record calls
        // return that code.
        int errCode = mEngine.Init(GMECompoment.appid, openId);
        Log(string.Format("voice Init!openId={0}", openId));
        if(errCode != QAVError.OK)
        {
            Log(string.Format("voice Init fail!errCode={0}",errCode));
            mInitErrCode = errCode;
            mInitSuccess = false;
            return errCode;
        }
        //高级接口授权
        byte[] authBuffer = GMECompoment.GetAuthBuffer(GMECompoment.appid , openId , GMECompoment.appkey);
        // The push-to-talk features need this auth buffer, built from the app id, the open id and
        // the key.
        errCode = mEngine.GetPttCtrl().ApplyPTTAuthbuffer(authBuffer);
        Log(string.Format("voice ApplyPTT!openId={0}", openId));
        if (errCode != QAVError.OK)
        {
            Log(string.Format("voice ApplyPTT fail!errCode={0}", errCode));
            mInitErrCode = errCode;
            mInitSuccess = false;
            return errCode;
        }
        mInitSuccess = true;
        //-----------回调函数绑定------------
        mEngine.GetPttCtrl().OnSpeechToTextComplete += this.OnSpeechToTextComplete;
        mEngine.GetPttCtrl().OnUploadFileComplete += this.OnUploadReccordFileComplete;
        mEngine.GetPttCtrl().OnDownloadFileComplete += this.OnDownloadRecordFileComplete;
        mEngine.GetPttCtrl().OnPlayFileComplete += this.OnPlayRecordFilComplete;
        Log("voice init success");
        return 0;
    }
    // [NOTE] 生成AuthBuffer的操作只用于Demo项目中，具体项目中不能将加密key下发到客户端中
    public static byte[] GetAuthBuffer (string sdkAppID, string userID , string authKey)
    {
        string key = "";
        key = authKey;
        return QAVAuthBuffer.GenAuthBuffer(int.Parse(sdkAppID), null , userID , key);
    }
    //获取保存语音的目录
    public string GetLoadFilePath(string CKId)
    {
        if (string.IsNullOrEmpty(CKId))
        {
            Log(string.Format("voice not find CKID:{0}",CKId));
            return "";
        }
        string path = Path.Combine(FileSystem.GamePath.writablePath, GMECompoment.mSaveDirectoryName); ;
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // The "/" joiner must match the root + "/" prefix that GetCKIDByPath strips away.
        string filePath = mSaveDirectoryName + "/" + CKId + GMECompoment.mSaveFileName;
        return Path.Combine(FileSystem.GamePath.writablePath, filePath);
    }
    /// <summary>
    /// Returns false only for a null or empty path. An existing directory is emptied, not kept, and
    /// a missing one is created.
    /// </summary>
    public static bool CreatDirectory ( string path )
    {
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        if (Directory.Exists(path))
        {
            DirectoryInfo directoryInfo = null;
            FileSystemInfo[] infos = new DirectoryInfo(path).GetFileSystemInfos();
            bool isReadOnly = false;
            // 删除只读目录或文件
            foreach (FileSystemInfo info in infos)
            {
                // Read-only entries are reset to Normal first so that the delete is not refused.
                isReadOnly = info.Attributes.ToString().IndexOf("ReadOnly") != -1;
                if (info is DirectoryInfo)
                {
                    directoryInfo = new DirectoryInfo(info.FullName);
                    if (isReadOnly)
                        directoryInfo.Attributes = FileAttributes.Normal;
                    directoryInfo.Delete(true);
                }
                else
                {
                    if (isReadOnly)
                        info.Attributes = FileAttributes.Normal;
                    File.Delete(info.FullName);
                }
            }
        }
        else
        {
            Directory.CreateDirectory(path);
        }
        return true;
    }

    //获取 从1970-01-01 00:00:00 到 现在的时间的秒数
    static double GetNowShortTime()
    {
        // Only differences of these values are used, as durations and for the timeout.
        return (DateTime.Now - DateTime.Parse("1970-1-1")).TotalSeconds;
    }
    //开始录制
    public int StartRecord (string  args)
    {
        // Order of checks: a finish handler, then a successful init, then stale-state cleanup,
        // then a busy check.
        if (mFinishCompleteAction == null)
        {
            return (int)errType.eUnSetCompleteAction;
        }
        if (!mInitSuccess)
        {
            Log(string.Format("voice init fail!errCode={0}", mInitErrCode));
            return mInitErrCode;
        }
        // mRecordEndStamp starts at 0, so the first call always clears. After that, a recording
        // stuck in upload or translation blocks new ones until 10 seconds have passed since its
        // StopRecord.
        if ((GetNowShortTime() - mRecordEndStamp) > mRecordEndOutTime)  //超过一段时间以后上次没有处理的都清除掉
        {
            ClearRecordData();
        }
        // A previous recording is still waiting for its upload or speech result.
        if (mHandleRecord == true)
        {
            Log("voice is play!");    //上次录制文件未处理完成
            return (int)errType.eHandleLast;
        }
        // Stops current playback, which fires play-end and raises the music. StopMusic then lowers
        // it again once recording has started.
        StopPlay();
        mRecordCKId = GetCKID();
        mRecordParams = args;
        string filepath = GetLoadFilePath(mRecordCKId);
        //录制语音
        int errCode =  mEngine.GetPttCtrl().StartRecording(filepath);
        Log(string.Format("voice StartRecord:{0}",filepath));
        if (errCode != QAVError.OK)
        {
            // A failed start leaves no CK or params behind, so the next StartRecord begins clean.
            ClearRecordData();
            Log(string.Format("voice startRecord fail!errCode={0}", errCode));
            return errCode;
        }
        mHandleRecord = true;
        mRecordStartStamp = GetNowShortTime();
        this.StopMusic();
        return 0;
    }
    //停止录制
    public int StopRecord()
    {
        if (!mInitSuccess)
        {
            Log(string.Format("voice init fail!errCode={0}", mInitErrCode));
            return mInitErrCode;
        }
        int errCode = mEngine.GetPttCtrl().StopRecording();
        if(errCode != QAVError.OK)
        {
            ClearRecordData();
            Log(string.Format("voice stopRecord fail!errCode={0}",errCode));
            return errCode;
        }
        // The length is truncated to whole seconds. A 0.9 s recording gives 0 and is rejected as
        // too short, and its file is never uploaded.
        mRecordLen = (int)(GetNowShortTime() - mRecordStartStamp);
        if (mRecordLen < 1)
        {
            Log(string.Format("voice record min 1s"));
            ClearRecordData();
            this.PlayMusic();
            return (int)errType.eRecordTimeShort;
        }
        // Upload starts here; the rest of the pipeline continues in OnUploadReccordFileComplete.
        StartUploadFile(mRecordCKId);
        // Set only on the success path, so the stale-state timeout counts from the start of the
        // upload.
        mRecordEndStamp = GetNowShortTime();
        this.PlayMusic();
        return 0;
    }
    //取消录制
    public int CancelRecord()
    {
        if (!mInitSuccess)
        {
            Log(string.Format("voice init fail!errCode={0}", mInitErrCode));
            return mInitErrCode;
        }
        // The record state is cleared and the music raised whatever the engine returns.
        int errCode =mEngine.GetPttCtrl().CancelRecording();
        ClearRecordData();
        this.PlayMusic();
        Log(string.Format("voice CancelRecord!"));
        if (errCode != QAVError.OK)
        {
            Log(string.Format("voice CancelRecord fail!errCode={0}",errCode));
            return errCode;
        }
        return 0;
    }
    //清除录制数据
    public void ClearRecordData()
    {
        Log(string.Format("voice ClearRecordData"));
        mRecordLen = 0;
        mRecordCKId = "";
        mRecordParams = "";
        mHandleRecord = false;
    }
    public void SetActorId(string actorId)
    {
        Log(string.Format("voice SetActorId"));
        mActorId = actorId;
    }
    //获取时间 参数为ck
    public string GetCKID()
    {
        string actorId = mActorId;
        string time = System.DateTime.Now.ToString("yyMMddHHmmss");
        time = actorId + Instance.mConnectSymbols + time.Replace(" ", "");
        Log(string.Format("voice GetCKID:{0}", time));
        return time;
    }
    //获取CK
    public string GetCKIDByPath(string path)
    {
        string rootPath = Path.Combine(FileSystem.GamePath.writablePath, GMECompoment.mSaveDirectoryName); ;
        rootPath += "/";
        string ckId = path.Replace(rootPath, "").Replace(GMECompoment.mSaveFileName, "");
        Log(string.Format("voice GetCKIDByPath!path:{0} CKId:{1}", path, ckId));
        return ckId;
    }
    //播放某段语音
    public int PlayVoice(string CKId)
    {
        if (string.IsNullOrEmpty(CKId))
        {
            Log(string.Format("voice play fail: CKId==0"));
            return (int)errType.eCKNull;
        }
        string fileID = "";
        if(!mFileKeyValueList.TryGetValue(CKId,out fileID))
        {
            Log(string.Format("voice play fail not found CKId:{0} match fileid",CKId));
            return (int)errType.eNotFileId;
        }

        string path = GetLoadFilePath(CKId);
        Log(string.Format("voice PlayVoice:{0}", path));
        if (System.IO.File.Exists(path))
        {
            int err = StartPlayFile(path);
            if(err != QAVError.OK)
            {
                return err;
            }
        }
        else
        {
            int err = StartDownloadFile(fileID, path);
            if(err != QAVError.OK)
            {
                return err;
            }
        }
        // Set only after the call has succeeded. The download callback checks this value before it
        // plays.
        mPlayingFileId = fileID;
        StopMusic();
        if (mPlayBeginAction != null)
        {
            mPlayBeginAction(CKId);
        }
        return 0;
    }
    //判断是否正在播放
    public bool IsPlaying()
    {
        return mIsPlaying;
    }
    //清除播放数据
    public void ClearPlayData()
    {
        Log(string.Format("voice ClearPlayData"));
        mIsPlaying = false;
        mPlayingFileId = "";
    }
    //根据CKID判断对应语音是否正在播放
    public bool IsPlayingByCKID(string CKId)
    {
        if (mIsPlaying == false || CKId == null || CKId == "")
        {
            return false;
        }
        string fileId = "";
        if(!mFileKeyValueList.TryGetValue(CKId,out fileId))
        {
            Log(string.Format("voice play not find! fileid:{0}",fileId));
            return false;
        }
        return !string.IsNullOrEmpty(fileId) && fileId == mPlayingFileId;
    }
    /// <summary>
    /// Replaces any existing mapping for the CK instead of throwing on a duplicate key.
    /// </summary>
    public void AddFileId(string ckId,string fileId)
    {
        string oriFileId = "";
        if(mFileKeyValueList.TryGetValue(ckId,out oriFileId))
        {
            mFileKeyValueList.Remove(ckId);
        }
        mFileKeyValueList.Add(ckId,fileId);
    }
    /// <summary>
    /// Linear scan; if several CKs map to the same file id, the first one the dictionary enumerates
    /// wins.
    /// </summary>
    public bool GetCKIdByFileId(string fileId,out string ckId)
    {
        foreach (var item in mFileKeyValueList)
        {
            if (item.Value == fileId)
            {
                ckId = item.Key;
                return true;
            }
        }
        ckId = "";
        return false;
    }
    public bool GetFileId(string ckId,out string fileId)
    {
        return mFileKeyValueList.TryGetValue(ckId, out fileId);
    }
    //播放停止
    public void StopPlay()
    {
        Log(string.Format("voice StopPlay"));
        mEngine.GetPttCtrl().StopPlayFile();
        string ckId;
        if(GetCKIdByFileId(mPlayingFileId,out ckId))
        {
            if(mPlayCompleteAction != null)
            {
                mPlayCompleteAction(ckId);
            }
        }
        ClearPlayData();
        PlayMusic();
    }
    //开始播放某个语音文件
    public int StartPlayFile (string filePath)
    {
        int errcode = mEngine.GetPttCtrl().PlayRecordedFile(filePath);
        if (errcode != QAVError.OK)
        {
            Log(string.Format("voice start play fail!errCode={0}", errcode));
            this.ClearPlayData();
            return errcode;
        }
        Log(string.Format("voice start play! filePath:{0}", filePath));
        mIsPlaying = true;
        this.StopMusic();
        return 0;
    }
    //开始下载播放对应语音文件
    public int StartDownloadFile(string fileId,string downloadPath)
    {
        int errCode = mEngine.GetPttCtrl().DownloadRecordedFile(fileId, downloadPath);
        if(errCode != QAVError.OK)
        {
            Log(string.Format("voice download fail!errCode={0}", errCode));
            this.ClearPlayData();
            return errCode;
        }
        Log(string.Format("voice StartDownloadFile:{0} path:{1}", fileId, downloadPath));
        mIsPlaying = true;
        return 0;
    }
    //下载完成
    private void OnDownloadRecordFileComplete(int code, string filepath, string fileid)
    {
        // A failed download leaves the play state as it is.
        if (code != QAVError.OK)//下载失败
        {
            Log(string.Format("voice download fail!errCode={0}", code));
            return;
        }
        Log(string.Format("voice download success"));
        // If PlayVoice or StopPlay has since changed or cleared mPlayingFileId, the downloaded
        // file stays on disk but is not played.
        if (string.IsNullOrEmpty(mPlayingFileId) || !fileid.Equals(mPlayingFileId))//判断是否还要播
        {
            Log(string.Format("voice download,but is not match now playing fileId:{0}!downfileId:{1} now isPlaying:{2}", mPlayingFileId, fileid, mIsPlaying));
            return;
        }
        StartPlayFile(filepath);
    }
    //播放--
    private void OnPlayRecordFilComplete(int code, string filepath)
    {
        Log(string.Format("voice play complete! path:{0}", filepath));
        string ckId = GetCKIDByPath(filepath);
        if(mPlayCompleteAction != null)
        {
            mPlayCompleteAction(ckId);
        }
        string nowCkId = "";
        GetCKIdByFileId(mPlayingFileId,out nowCkId);
        if (!nowCkId.Equals(ckId))
        {
            Log(string.Format("voice play complete CKId:{0}! but not current voice CKId:{1}", ckId, nowCkId));
            return;
        }
        this.ClearPlayData();
        this.PlayMusic();
        if (code != QAVError.OK)//播放失败
        {
            Log(string.Format("voice play fail!errCode={0}", code));
            return;
        }
        Log(string.Format("voice play success"));
    }
    //语音转文字
    private void OnSpeechToTextComplete(int code, string fileID, string result)
    {
        if (!mEnableSpeech)
            return;
        if (code != QAVError.OK)//语音转写失败
        {
            // On failure the handlers still get a call, with empty text.
            InvokeFinishCompleteAction(fileID,"");
            Log(string.Format("voice speech fail!errCode={0}", code));
            this.ClearRecordData();
            return;
        }
        Log(string.Format("voice speech success {0} {1}", result,fileID));
        result = result.Replace(" ", "");
        mHandleRecord = false;
        if (mFinishCompleteAction == null)
        {
            Log("_finishCompleteHandler is null!");
            return;
        }
        if (string.IsNullOrEmpty(mRecordCKId))
        {
            Log("mCKId is null!");
            return;
        }
        // "/0" sequences are removed after the spaces, then the cleaned text is reported.
        result = result.Replace("/0", "");
        InvokeFinishCompleteAction(fileID, result);
        // Clearing runs after the report because InvokeFinishCompleteAction reads the stored
        // params, CK id and length.
        this.ClearRecordData();
    }
    //资源上传
    private void OnUploadReccordFileComplete(int code, string filepath, string fileid)
    {
        // A failed upload resets nothing, so StartRecord returns eHandleLast until the stale-state
        // timeout has passed.
        if (code != QAVError.OK)//上传失败
        {
            Log(string.Format("voice upload fail! fileid:{0} filepath:{1} errCode={2}",fileid,filepath, code));
            return;
        }
        // The server's file id reaches callers through the finish handler; to play it later they
        // must register it with AddFileId.
        StartTranslate(fileid);
        Log(string.Format("voice upload success:{0} {1}", filepath, fileid));
    }
    //开始上传录制 CK
    public int StartUploadFile(string CKID)
    {
        if (string.IsNullOrEmpty(CKID))
        {
            return (int)errType.eCKNull;
        }
        string filepath = GetLoadFilePath(CKID);
        int errCode = mEngine.GetPttCtrl().UploadRecordedFile(filepath);
        if (errCode != QAVError.OK)
        {
            Log(string.Format("voice start upload fail!path:{0} errCode={1}", filepath,errCode));
        }
        Log(string.Format("voice start upload"));
        return errCode;
    }
    //开始语音翻译 需要传输下载FileID
    public void StartTranslate(string fileid)
    {
        // With speech disabled, the recording is reported at once with empty text.
        if (!mEnableSpeech)
        {
            if (mFinishCompleteAction == null)
            {
                Log("finishCompleteHandler is null");
                return;
            }
            if (string.IsNullOrEmpty(mRecordCKId))
            {
                Log("mCKId is null");
                return;
            }
            Log(string.Format("StartTranslate 1 finish {0}:", fileid));
            InvokeFinishCompleteAction(fileid, "");
            this.ClearRecordData();
            return;
        }
        // If the speech request cannot start, nothing is reported, and the record state waits for
        // the timeout.
        int errCode = mEngine.GetPttCtrl().SpeechToText(fileid);
        if (errCode != QAVError.OK)
        {
            Log(string.Format("voice start speech fail!errCode={0}", errCode));
            return;
        }
        Log(string.Format("voice start speech!fileid={0}", fileid));
    }
    /// <summary>
    /// Reads mRecordParams, mRecordCKId and mRecordLen, so it must run before ClearRecordData.
    /// </summary>
    private void InvokeFinishCompleteAction(string fileId, string speechTxt)
    {
        if (mFinishCompleteAction != null)
        {
            mFinishCompleteAction(mRecordParams, fileId, mRecordCKId, mRecordLen, speechTxt);
        }
    }
        #endregion
    #region --CONST VAR--
    /// <summary>
    /// Suffix shared by GetLoadFilePath and GetCKIDByPath; a change must keep both in step.
    /// </summary>
    static string mSaveFileName = "_load.json";
    /// <summary>
    /// This directory is emptied in Awake.
    /// </summary>
    static string mSaveDirectoryName = "voice";
    //如果录制转写出错,超过自动刷新时间自动清除
    public float mRecordEndOutTime = 10.0f;
#endregion
}
