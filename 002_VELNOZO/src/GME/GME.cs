/*
 * Managed declarations for a native voice SDK binding: enums whose explicit numbers match codes
 * exchanged with the native library, sequential-layout structs that mirror native memory for face
 * tracking, pose tracking and custom stream frames, and cdecl delegate types that native code
 * calls back through. Nothing here holds state or logic; every type only gives shape to data
 * crossing the managed/native boundary. Both sides agree only on numbers and field order, so
 * renumbering a member or reordering a struct field changes how native data is read.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace GME
{
    /// <summary>
    /// Values are explicit and not in declaration order (13 before 11 and 12, 1095 after 6000), so
    /// only the number matters; an int that matches no member, such as 9, still casts without error
    /// but equals none of these names.
    /// </summary>
    public enum ITMG_MAIN_EVENT_TYPE
    {
        ITMG_MAIN_EVENT_TYPE_NUMBER_OF_USERS_UPDATE = 7,                    // 房间内语音成员数变化的回调(多人接口)
        ITMG_MAIN_EVENT_TYPE_NUMBER_OF_AUDIOSTREAMS_UPDATE = 8,             // 房间内语音流数量变化的回调(多人接口)
        ITMG_MAIN_EVENT_TYPE_SWITCH_ROOM = 13,                              // 切换房间的进度和结果通知回调
        ITMG_MAIN_EVENT_TYPE_RECONNECT_START = 11,                          // 尝试重连回调
        ITMG_MAIN_EVENT_TYPE_RECONNECT_SUCCESS = 12,                        // 重连结果回调
        ITMG_MAIN_EVENT_TYPE_SERVER_AUDIO_ROUTE_EVENT = 1091,               // 服务端单向转发回调（此接口已废弃）
        ITMG_MAIN_EVENT_TYPE_CUSTOMDATA_UPDATE = 1092,                      // 收到customData时回调
        ITMG_MAIN_EVENT_TYPE_REALTIME_ASR = 1093,                           // 收到实时ASR文本的回调
        ITMG_MAIN_EVENT_TYPE_AGE_DETECTED = 1096,                           // 年龄检测结果回调
        /// <summary>
        /// The identical name, spelled EVNET, also names a separate enum further down whose members
        /// number room-management operations 0 to 8; the two are distinct types that share only the
        /// identifier.
        /// </summary>
        ITMG_MAIN_EVNET_TYPE_ROOM_MANAGEMENT_OPERATOR = 6000,               // 设备操作回调
        ITMG_MAIN_EVENT_TYPE_CHANGETEAMID = 1095,                                  // 已被调度方通知切换teamid成功
    }
    /// <summary>
    /// WORLD is declared last yet holds 0, so default(ITMGRangeAudioMode) and any unassigned field
    /// of this type read as WORLD, not TEAM.
    /// </summary>
    public enum ITMGRangeAudioMode
    {
        ITMG_RANGE_AUDIO_MODE_TEAM = 1,                     // 固定分队/组队模式：同队内的人语音通话
        /// <summary>
        /// Values 100 to 105 pair a send rule with a receive rule: 100 to 102 send by team and 103
        /// to 105 send by distance, and within each trio the offset 0, 1 or 2 selects receive by
        /// team, by distance or both; for example 104 is 103 + 1, distance send with distance
        /// receive.
        /// </summary>
        ITMG_RANGE_AUDIO_MODE_SND_TEAM_REC_TEAM = 100,      // 发送：组发送，接收：组接收
        ITMG_RANGE_AUDIO_MODE_SND_TEAM_REC_PROX = 101,      // 发送：组发送，接收：按距离收
        ITMG_RANGE_AUDIO_MODE_SND_TEAM_REC_BOTH = 102,      // 发送：组发送，接收：按组按距离接收
        ITMG_RANGE_AUDIO_MODE_SND_PROX_REC_TEAM = 103,      // 发送：按距离发送，接收：组接收
        ITMG_RANGE_AUDIO_MODE_SND_PROX_REC_PROX = 104,      // 发送：按距离发送，接收：按距离接收
        ITMG_RANGE_AUDIO_MODE_SND_PROX_REC_BOTH = 105,      // 发送：按距离发送，接收：按组按距离接收   
        ITMG_RANGE_AUDIO_MODE_WORLD = 0,                    // 世界组模式:所有人都可以互相语音通话
    }
    public enum ITMGRecordingType
    {
        ITMG_AUDIO_RECORDING_SELF = 0,      // 自己采集或者放歌混音
        ITMG_AUDIO_RECORDING_KTV = 1        // 放歌混音合唱
    }

    /*
     * ITMG房间类型
     */
    public enum ITMGRoomType
    {
        /// <summary>
        /// No member is 0, so default(ITMGRoomType) matches none of the three named quality levels,
        /// which rise from 1 to 3.
        /// </summary>
        ITMG_ROOM_TYPE_FLUENCY = 1,//流畅音质
        ITMG_ROOM_TYPE_STANDARD = 2,//标准音质
        ITMG_ROOM_TYPE_HIGHQUALITY = 3,//高音质
    };
    public enum ITMG_AUDIO_MEMBER_ROLE
    {
        /// <summary>
        /// ANCHOR holds 0, so a default-initialized role reads as anchor rather than audience.
        /// </summary>
        ITMG_AUDIO_MEMBER_ROLE_ANCHOR = 0,          // 主播
        ITMG_AUDIO_MEMBER_ROLE_AUDIENCE = 1,        // 观众
    }
    public enum ITMG_USER_AGE_DETECTED_RESULT
    {
        /// <summary>
        /// Codes run consecutively from 730000: the first three are successful results and 730003
        /// and 730004 are failures, so success is a value from 730000 to 730002; an int of 730002
        /// casts to TEENAGER.
        /// </summary>
        AV_ERR_AGE_DETECTED_SUCCESS_USER_CHILD       = 730000,        // 检测结果: 成功 儿童用户
        AV_ERR_AGE_DETECTED_SUCCESS_USER_ADULT       = 730001,        // 检测结果: 成功 成年用户
        AV_ERR_AGE_DETECTED_SUCCESS_USER_TEENAGER    = 730002,        // 检测结果: 成功 青少年用户
        AV_ERR_AGE_DETECTED_INTERNAL_ERROR           = 730003,        // 检测结果: 失败 内部错误
        AV_ERR_AGE_DETECTED_USER_SILENCE             = 730004,        // 检测结果: 失败 用户音频可能不足 如用户长时间录音不发言
    }
    /// <summary>
    /// Values 6 to 22 are unnamed: the packed RGB layouts take 0 to 5 and the YUV layouts start at
    /// 23, so incrementing past BGR888 (5) gives a value with no member.
    /// </summary>
    public enum ITMG_IMG_FORMAT
    {
        ITMG_IMG_FORMAT_ARGB8888 = 0,       // Mac原生支持格式 EXRGB
        ITMG_IMG_FORMAT_BGRA8888 = 1,       // Mac原生支持格式 RGBEX
        ITMG_IMG_FORMAT_ABGR8888 = 2,       // Win原生支持格式 EXBGR
        ITMG_IMG_FORMAT_RGBA8888 = 3,       // Win原生支持格式 XBGR
        ITMG_IMG_FORMAT_RGB888 = 4,         // RGB三通道格式
        ITMG_IMG_FORMAT_BGR888 = 5,         // BGR三通道格式
        ITMG_IMG_FORMAT_I420 = 23,          // IOS和Androi原生支持格式 I420
        ITMG_IMG_FORMAT_YV12 = 24,          // YV12格式
        ITMG_IMG_FORMAT_NV12 = 25,          // IOS和Android原生支持格式 NV12
        ITMG_IMG_FORMAT_NV21 = 26,          // NV21格式
    }

    /// <summary>
    /// 图像旋转角度
    /// </summary>
    public enum ITMG_IMG_ORIENTATION
    {
        /// <summary>
        /// The value counts quarter turns, not degrees: degrees equal value × 90, so
        /// ITMG_IMG_ORIENTATION_270 holds 3 and 3 × 90 = 270.
        /// </summary>
        ITMG_IMG_ORIENTATION_0 = 0,         // 不旋转
        ITMG_IMG_ORIENTATION_90 = 1,        // 旋转90度
        ITMG_IMG_ORIENTATION_180 = 2,       // 旋转180度
        ITMG_IMG_ORIENTATION_270 = 3,       // 旋转270度
    }

    public enum ITMG_CUSTOMDATA_SUB_EVENT
    {
        ITMG_CUSTOMDATA_AV_SUB_EVENT_UPDATE = 0,                // CustomData 更新回调
    }

    public enum ITMG_RECORD_PERMISSION
    {
        /// <summary>
        /// Only GRANTED is 0, so an unassigned or default permission value reads as granted even if
        /// no check has run.
        /// </summary>
        ITMG_PERMISSION_GRANTED             = 0,        // 用户已授权
        ITMG_PERMISSION_Denied              = 1,        // 用户未授权
        ITMG_PERMISSION_NotDetermined       = 2,        // 用户尚未做出选择
        ITMG_PERMISSION_ERROR               = 3,         // 检测麦克风权限出错
    }

    public enum ITMG_CHECK_MIC_STATUS
    {
        /// <summary>
        /// Zero means the microphone is usable and each value from 1 to 5 names a distinct failure
        /// reason, so a nonzero test detects any failure.
        /// </summary>
        ITMG_CHECK_MIC_STATUS_MIC_AVAILABLE = 0,// 当前麦克风可用
        ITMG_CHECK_MIC_STATUS_ERROR_FUNC = 1,// 错误的调用方法
        ITMG_CHECK_MIC_STATUS_NO_GRANTED = 2,// 无Android录音权限
        ITMG_CHECK_MIC_STATUS_INVALID_MIC = 3,// 错误的麦克风
        ITMG_CHECK_MIC_STATUS_JNI_ERROR = 4,// JNI错误，一般不会发生
        ITMG_CHECK_MIC_STATUS_NOT_INIT = 5,// IGME SDK还没有初始化
    }
    /// <summary>
    /// CustomData回调: 设备操作回调
    /// </summary>
    /// 
    public enum ITMG_MAIN_EVNET_TYPE_ROOM_MANAGEMENT_OPERATOR
    {
        ITMG_ROOM_MANAGEMENT_CAPTURE_OP = 0,    // 麦克风开关麦

        ITMG_ROOM_MANAGEMENT_PLAY_OP = 1,       // 扬声器开关

        ITMG_ROOM_MANAGEMENT_AUDIO_SEND_OP = 2, // 音频上行开关

        ITMG_ROOM_MANAGEMENT_AUDIO_REC_OP = 3,  // 音频下行开关

        ITMG_ROOM_MANAGEMENT_MIC_OP = 4,        // mic 设备操作回调 内容为 DeviceInfo json { "manufacturer":"xxx","name":"xxx","guid":"xxx","connection":"xxx","type":0,"state":1,"support":1}

        ITMG_ROOM_MANAGEMENT_SPEAKER_OP = 5,    // speaker 设备操作回调 0 capture 1render 同 mic
        ITMG_ROOM_MANAGEMENT_GET_MIC_STATE = 6,      // 录音设备状态反馈数据体
        ITMG_ROOM_MANAGEMENT_GET_SPEAKER_STATE = 7,  // 播放设备状态反馈数据体
        ITMG_ROOM_MANAGERMENT_FOBIN_OP = 8, //账户管控接口 交给GME回调
    }
    /// <summary>
    /// 音频路由接收模式
    /// </summary>
    public enum ITMG_SERVER_AUDIO_ROUTE_RECV_TYPE
    {
        /** 查询出错 */
        AUDIO_ROUTE_RECV_INQUIRE_ERROR = 0,
        /** 静默模式 */
        AUDIO_ROUTE_NOT_RECV_FROM_ANYONE = 1,
        /** 全民自治模式 */
        AUDIO_ROUTE_RECV_FROM_ALL = 2,
        /** 黑名单模式 */
        AUDIO_ROUTE_RECV_BLACK_LIST = 3,
        /** 白名单模式 */
        AUDIO_ROUTE_RECV_WHITE_LIST = 4,

    }

        /// <summary>
        /// 音频路由发送模式
        /// </summary>
        public enum ITMG_SERVER_AUDIO_ROUTE_SEND_TYPE
    {
        /** 查询出错默认模式 */
        AUDIO_ROUTE_SEND_INQUIRE_ERROR = 0,
        /** 静默模式 */
        AUDIO_ROUTE_NOT_SEND_TO_ANYONE = 1,
        /** 全民自治模式 */
        AUDIO_ROUTE_SEND_TO_ALL = 2,
        /** 黑名单模式 */
        AUDIO_ROUTE_SEND_BLACK_LIST = 3,
        /** 白名单模式 */
        AUDIO_ROUTE_SEND_WHITE_LIST = 4,


    }


    //【插件】
    [StructLayout(LayoutKind.Sequential)]
    public struct TMGFaceTrackerFaceInfo
    {
        /** 52 travel from left face to right face at left ear */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.R4)]
        public float[] faceShap;
        /** pitch [-180 ~ 180] */
        public float pitch;
        /** yaw [-180 ~ 180] */
        public float yaw;
        /** roll [-180 ~ 180] */
        public float roll;
    }

    /// <summary>
    /// Sequential layout makes field order the native memory order: three Int32 fields, a bool, a
    /// float and an int; with default marshaling the bool takes four bytes, so each field is four
    /// bytes wide and the struct is 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TMGFaceTrackerParam
    {
        /**
         * 最小检测人脸大小
         */
        public Int32 minFaceSize;

        /**
         * 最大检测人脸大小
         */
        public Int32 maxFaceSize;

        /**
         * 优先检测大脸模式, 建议传OPEN
         */
        public Int32 biggerFaceMode;

        /**
         * 设置颜色数据的长宽比，用于跟踪，当颜色数据是非正方形时使用，设置为true，其他情况下，设置为false
         */
        public bool nonSquareRect;

        /**
         * 人脸阈值，范围[-2,2]
         */
        public float threshold;

        /**
         * 控制检测人脸的频率，优化性能所用；有效范围[1,30]。大于30与30效果相同。
         */
        public int detectInterval;
    }


    /// <summary>
    /// Arrays are inlined at fixed counts, not passed as pointers: after the four-byte hasBody
    /// flag, 24 PoseLM of two floats take 24 × 2 × 4 = 192 bytes, bbox takes 4 × 4 = 16 bytes and
    /// 24 PoseEuler of three floats take 24 × 3 × 4 = 288 bytes, 500 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TMGPoseTrackerPoseInfo
    {
        /*是否检测到人体 */
        public bool hasBody;
        /* 人体关键点坐标，图像坐标系下，取值范围[0,1]，依次为下颌，鼻尖，颈部，左胸，左肩，左肘，左手，右肩，右肘，右手，左大腿，左膝盖，左脚，右胸，右大腿，右膝盖，右脚，左耳，右耳，左眼，右眼 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.Struct)]
        public PoseLM[] lm;
        /* 人体检测框：左上和右下两个坐标点坐标*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
        public float[] bbox;
        /* 人体欧拉角，依次为头部的[pitch, yaw, roll]，左肩的[pitch, yaw, roll]，右肩的[pitch, yaw, roll]，左肘的[yaw]，左手的[yaw]，右肘的[yaw]，右手的[yaw]，左大腿的[pitch, yaw]，右大腿的[pitch, yaw]，左小腿的[yaw], 右小腿的[yaw]*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.Struct)]
        public PoseEuler[] euler;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PoseLM
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
        public float[] data;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PoseEuler
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
        public float[] data;
    }

    /// <summary>
    /// Inner delegates receive raw pointers: frame arrives as an IntPtr, whereas
    /// QAVCustomStreamDataCallback below takes uin, a managed byte array and a timestamp, the same
    /// items GMECustomStreamFrame holds.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVCustomStreamDataCallbackInner(System.IntPtr frame, System.IntPtr userData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVCustomStreamDataCallback(UInt64 uin, byte[] data, UInt64 timestamp, System.IntPtr userData);
    /// <summary>
    /// With sequential layout and natural alignment in a 64-bit process, uin sits at offset 0, data
    /// at 8, length at 16, four padding bytes follow and timestamp sits at 24, 32 bytes in total;
    /// data is an unmanaged pointer whose byte count is length, not a managed array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GMECustomStreamFrame
    {
        public UInt64 uin;           // if uin = 0 自身 , if uin = 其他值, 会叠加在对应用户视频流上传
        public IntPtr data;          // 有效视频流
        public UInt32 length;        // 长度
        public UInt64 timestamp;     // 时间戳
    }

    /// <summary>
    /// audioDatType arrives as a raw UInt32 and pcmData as a pointer with a separate length, while
    /// QAVAudioDataCallback below takes Audio_Data_Type and a managed byte array with no length
    /// argument.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioDataCallbackInner(UInt32 audioDatType, UInt64 timestamp, UInt32 sampleRate, UInt32 channelCount, UInt32 bitsType, UInt32 length, System.IntPtr pcmData);

    /// <summary>
    /// Members take implicit values 0 to 4 in declaration order and AUDIO_DATA_TYPE_COUNT becomes
    /// 5, the number of real types; inserting a member shifts every later value, COUNT included.
    /// </summary>
    public enum Audio_Data_Type
    {
        AUDIO_DATA_TYPE_CAPTURE = 0,
        AUDIO_DATA_TYPE_LOOPBACK,
        AUDIO_DATA_TYPE_SEND,
        AUDIO_DATA_TYPE_PLAY,
        AUDIO_DATA_TYPE_CAPTURE_PLAY,
        AUDIO_DATA_TYPE_COUNT
    }

    /// <summary>
    /// Each delegate type is marked cdecl so an instance can be converted to a native function
    /// pointer; an instance handed to native code must stay referenced from managed code while
    /// native code may still call it, or the garbage collector can reclaim it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVEnterRoomComplete(int result, string error_info);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVExitRoomComplete();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVRoomDisconnect(int result, string error_info);
    /// <summary>
    /// type and subType are plain ints, so no enum check happens at the boundary; casting type to
    /// ITMG_MAIN_EVENT_TYPE yields a named member only when the number is one of those declared.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVOnEventCallBack(int type, int subType, string data);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVCallback(int result, string error_info);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioCallback(bool enabled, int result, string error_info);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioRouteChangeCallback(int code);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioIOSMuteSwitchResultCallback(bool muteSwitchIsOn);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioReadyCallback();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVCommonEventCallback(int type, int param0, int param1);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioDataCallback(Audio_Data_Type audioDatType, UInt64 timestamp, UInt32 sampleRate, UInt32 channelCount, UInt32 bitsType, byte[] pcmData);//audioDatType参数枚举类型为 Audio_Data_Type)
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVRoomChangeQualityCallback(int nQualityEVA, float fLostRate, int nDealy);

    ///////////////////////////////////////录音文件相关回调
    // 录音完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordCallback(int code, string dstFile, int duration);
    // 人声伴奏叠加录音完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordMixCallback(int code, string dstFile, string micFile, int duration);
    // 试听录音完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordPreviewCallback(int code);
    // 录制文件完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVRecordFileCompleteCallback(int code, string filepath);
    // 播放文件完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVPlayFileCompleteCallback(int code, string filepath);

    ///////////////////////////////////////实时识别相关回调
    // 文字识别完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVSpeechToTextCallback(int code, string fileid, string result);
    // 文字识别完成(支持语音审核)
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVSpeechToTextWithAuditCallback(int code, string fileid, string result, string auditResult);
    // 文字识别完成(支持语音审核,支持人声翻译)
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVSpeechToTextWithTargetTextCallback(int code, string fileid, string result, string auditResult, string targetText);

    /// <summary>
    /// SizeParamIndex = 1 points at the zero-based second parameter, count, so the marshaler builds
    /// openIdList with count strings; when count is 3, three native strings become a three-element
    /// array.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVEndpointsUpdateInfo(int eventID, int count, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]string[] openIdList);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVOnDeviceStateChangedEvent(int deviceType, string deviceId, bool openOrClose);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVOnRoomTypeChangedEvent(int roomtype);

    ///////////////////////////////////////下载相关回调
    // 下载完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVDownloadFileCompleteCallback(int code, string filepath, string fileid);
    // 下载文件（带语音审核）
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVDownloadFileWithAuditCompleteCallback(int code, string filepath, string fileid, string auditResult);
    ///////////////////////////////////////上传相关回调
    // 上传完成
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVUploadFileCompleteCallback(int code, string filepath, string fileid);

    ///////////////////////////////////////文字翻译语音合成相关回调
    // 语音合成回调
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVTextToSpeechCallback(int code, bool isCos, string fileID);
    // 文字翻译回调
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVTranslateTextCallback(int code, string targetText);

    ///////////////////////////////////////实时语音识别相关回调
    // 流式文件识别回调
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVStreamingRecognitionCallback(int code, string fileid, string filepath, string result);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVStreamingRecognitionNativeCallback(int code, string fileid, string filepath, string result, bool isComplete);
    // 获取变声包回调
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVFetchVoiceChangerListCallback(int code, string listJson);

    // 伴奏播放完成回调
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void QAVAccompanyFileCompleteHandler(int code, bool isfinished, string filepath);
}
