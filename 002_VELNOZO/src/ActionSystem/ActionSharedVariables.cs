/*
 * Declares ActionSharedVariables, a flat list of keys for values that actions in ActionSystem
 * share. Members carry a letter prefix, and many come in numbered runs of five or ten slots, so
 * code can reach a slot by adding an index to the first key of a run. No member sets an explicit
 * value, so each key's number is its position in the list, starting from zero at V_MOVETO.
 */
namespace ActionSystem
{
    public enum ActionSharedVariables
    {
        V_MOVETO,
        B_ISMOVE,
        B_ISDETECTGROUND,
        N_ENDMOVEDIR,
        B_ISMOVETOWARD,
        B_PLAY_END_ACT,
        S_DESTROYWIN,
        S_MSGSHOW,
        S_MSGHIDE,
        N_DUSTID,
        V_HITPOS,
        V_TARGETPOS,
        F_WAIT,
        F_TIMEOUT,
        B_BREAK_CHARGE,
        B_END_CHARGE,
        B_BREAK_CHANNEL,
        N_SWITCH,
        B_CAST,
        N_DIR,
        N_EFFID,
        N_CAMERAID,
        L_EFFECTHANDLE,
        /// <summary>
        /// These are two contiguous runs of five: N_TRAIN_ID0 + 2 is N_TRAIN_ID2, while N_TRAIN_ID0
        /// + 5 already lands on N_TRAIN_STATION_ID0.
        /// </summary>
        N_TRAIN_ID0,
        N_TRAIN_ID1,
        N_TRAIN_ID2,
        N_TRAIN_ID3,
        N_TRAIN_ID4,
        N_TRAIN_STATION_ID0,
        N_TRAIN_STATION_ID1,
        N_TRAIN_STATION_ID2,
        N_TRAIN_STATION_ID3,
        N_TRAIN_STATION_ID4,
        /// <summary>
        /// These are ten contiguous slots, so N_ANIM0 + 3 equals N_ANIM3, and an index of 10 steps
        /// over into N_EFF0, so indices must stay within 0 to 9.
        /// </summary>
        N_ANIM0,
        N_ANIM1,
        N_ANIM2,
        N_ANIM3,
        N_ANIM4,
        N_ANIM5,
        N_ANIM6,
        N_ANIM7,
        N_ANIM8,
        N_ANIM9,
        N_EFF0,
        N_EFF1,
        N_EFF2,
        N_EFF3,
        N_EFF4,
        N_EFF5,
        N_EFF6,
        N_EFF7,
        N_EFF8,
        N_EFF9,
        F_DELAY0,
        F_DELAY1,
        F_DELAY2,
        F_DELAY3,
        F_DELAY4,
        F_DELAY5,
        F_DELAY6,
        F_DELAY7,
        F_DELAY8,
        F_DELAY9,
        N_N0,
        N_N1,
        N_N2,
        N_N3,
        N_N4,
        N_N5,
        N_N6,
        N_N7,
        N_N8,
        N_N9,
        S_S0,
        S_S1,
        S_S2,
        S_S3,
        S_S4,
        S_S5,
        S_S6,
        S_S7,
        S_S8,
        S_S9,
        F_F0,
        F_F1,
        F_F2,
        F_F3,
        F_F4,
        F_F5,
        F_F6,
        F_F7,
        F_F8,
        F_F9,

        /// <summary>
        /// Blank lines only separate runs and numbering carries on across them, so
        /// N_RUNNING_EFFECT0 is one more than F_F9.
        /// </summary>
        N_RUNNING_EFFECT0,
        N_RUNNING_EFFECT1,
        N_RUNNING_EFFECT2,
        N_RUNNING_EFFECT3,
        N_RUNNING_EFFECT4,
        N_RUNNING_EFFECT5,
        N_RUNNING_EFFECT6,
        N_RUNNING_EFFECT7,
        N_RUNNING_EFFECT8,
        N_RUNNING_EFFECT9,

        /// <summary>
        /// From here through L_HANDLE4 each run has five slots, so the usable index range shrinks
        /// to 0 to 4.
        /// </summary>
        N_COUNT0,
        N_COUNT1,
        N_COUNT2,
        N_COUNT3,
        N_COUNT4,

        N_INDEX0,
        N_INDEX1,
        N_INDEX2,
        N_INDEX3,
        N_INDEX4,

        S_NAME0,
        S_NAME1,
        S_NAME2,
        S_NAME3,
        S_NAME4,

        S_TAG0,
        S_TAG1,
        S_TAG2,
        S_TAG3,
        S_TAG4,

        N_ID0,
        N_ID1,
        N_ID2,
        N_ID3,
        N_ID4,

        L_HANDLE0,
        L_HANDLE1,
        L_HANDLE2,
        L_HANDLE3,
        L_HANDLE4,

        /// <summary>
        /// The TMP runs repeat the ten-slot ANIM, EFF and DELAY layout under keys of their own.
        /// </summary>
        N_TMP_ANIM0,
        N_TMP_ANIM1,
        N_TMP_ANIM2,
        N_TMP_ANIM3,
        N_TMP_ANIM4,
        N_TMP_ANIM5,
        N_TMP_ANIM6,
        N_TMP_ANIM7,
        N_TMP_ANIM8,
        N_TMP_ANIM9,

        N_TMP_EFF0,
        N_TMP_EFF1,
        N_TMP_EFF2,
        N_TMP_EFF3,
        N_TMP_EFF4,
        N_TMP_EFF5,
        N_TMP_EFF6,
        N_TMP_EFF7,
        N_TMP_EFF8,
        N_TMP_EFF9,

        F_TMP_DELAY0,
        F_TMP_DELAY1,
        F_TMP_DELAY2,
        F_TMP_DELAY3,
        F_TMP_DELAY4,
        F_TMP_DELAY5,
        F_TMP_DELAY6,
        F_TMP_DELAY7,
        F_TMP_DELAY8,
        F_TMP_DELAY9,

        N_POSEID,
        F_SWITCHTIME,
        M_POSEIDS,
        B_RANDOMPOSE,

        F_MOVESPEED,

        S_CHANNEL_EFFECT0,
        S_CHANNEL_EFFECT1,
        S_CHANNEL_EFFECT2,
        S_CHANNEL_EFFECT3,
        S_CHANNEL_EFFECT4,

        G_STORE_VALUE0,
        G_STORE_VALUE1,
        G_STORE_VALUE2,
        G_STORE_VALUE3,
        G_STORE_VALUE4,
        G_STORE_VALUE5,
        G_STORE_VALUE6,
        G_STORE_VALUE7,
        G_STORE_VALUE8,
        G_STORE_VALUE9,

        G_INPUT_VALUE0,
        G_INPUT_VALUE1,
        G_INPUT_VALUE2,
        G_INPUT_VALUE3,
        G_INPUT_VALUE4,
        G_INPUT_VALUE5,
        G_INPUT_VALUE6,
        G_INPUT_VALUE7,
        G_INPUT_VALUE8,
        G_INPUT_VALUE9,

        B_ACTIVE0,
        B_ACTIVE1,
        B_ACTIVE2,
        B_ACTIVE3,
        B_ACTIVE4,

        N_BEHAVIORID,

        B_ISRUSH,

        F_DURATION,

        N_SOUNDID,

        F_HEIGHT,

        S_EFFECTGUID,

        B_MASK_PLAYER,         //主角遮罩
        B_MASK_PLAYER_PET,     //主角宠物遮罩

        N_EFFECT_HANDLE,       //特效句柄

        N_SOUNDHANDLE,          //音效句柄

        B_BUFF_END,             //打断状态

        B_BUFF_PLAYING,         //播放buff

        /// <summary>
        /// MAX is last, so its value equals the count of keys above it and can size a per-key
        /// array; inserting or reordering keys shifts MAX and every later value.
        /// </summary>
        MAX,
    }
}
