/*
 * Serves as the shared entry point for on-screen notices. This singleton component holds one
 * widget per notice channel, forwards each Add call to the right one, and clears them in groups on
 * request. Widgets report when they start or finish showing through the static OnStartCall and
 * OnFinishCall. These call a Lua function named onStart or onFinish with the channel's msgTipsType
 * as an int. As a game-state listener, it clears the widgets when the state is left.
 */
using System.Xml.Schema;
using UnityEngine;
using Common;

namespace VELNOZO
{
    public class SystemMsgTip : SharedSingletonBehaviour<SystemMsgTip>, IGameStateListener
    {

        /// <summary>
        /// Set in Awake and returned by Instacne, so the static callbacks depend on Awake having
        /// run.
        /// </summary>
        private static SystemMsgTip _instance;
        public VELNOZOWidgetBase Widget;
        protected Lua.VELNOZOLuaFunction mVELNOZOLuaFunction;
        

        /// <summary>
        /// Values reach Lua as ints: eNone 0, eTopHorse 1, then 2 to 5 in declaration order.
        /// </summary>
        public enum msgTipsType
        {
            eNone=0,
            eTopHorse=1,
            eMidHorse,
            ePlayerNotify,
            ePlayerWaning,
            eMoneyTips,
        }

        public HorseRaceLamp _horseRaceLamp;
        public HorseRaceLamp _midhorseRaceLamp;
        public SystemWarnTip _playerNotify;
        public FixedNoticePanel _playerWarnNotify;
        //金钱拾取
        public TipStream _moneyTipStream;
        //系统消息框
        public SystemWarnTip _systemNotify;
        //玩家消息--带颜色
        public SystemWarnTip _playerColorNotify;
        //玩家掉落消息--大小颜色
        public ComnonPanel _playerEXPCrit;
        //玩家掉落消息--大小颜色
        public ComnonPanel _ComnonPanel;
        //系统喇叭
        public SystemChatTip _labaRaceLamp;

        public static SystemMsgTip Instacne
        {
            get {  return _instance; }
        }
        public void StartupApplication()
        {

        }
        /*====================================================================*/
        /*====================================================================*/
        public  void EnterGameState()
        {
            
        }
        /*====================================================================*/
        public void LeaveGameState()
        {
            // Each widget drops its backlog and visible tips, and the two horse lamps also hide.
            // _labaRaceLamp is not included here.
            _horseRaceLamp.OnLeaveState();
            _midhorseRaceLamp.OnLeaveState();
            _playerNotify.OnLeaveState();
            _playerWarnNotify.OnLeaveState();
            _moneyTipStream.OnLeaveState();
            _systemNotify.OnLeaveState();
            _playerColorNotify.OnLeaveState();
            _playerEXPCrit.OnLeaveState();
            _ComnonPanel.OnLeaveState();
        }
        /*====================================================================*/
        public void QuitApplication()
        {

        }
        protected override void Awake()
        {
            _instance = this;
            base.Awake();
            VELNOZOWidgetBase widget = gameObject.GetComponent<VELNOZOWidgetBase>();
            mVELNOZOLuaFunction = gameObject.GetComponent<Lua.VELNOZOLuaFunction>();
            Widget = widget;
        }

        public void OnInvokeFunc(string name,msgTipsType tipsType)
        {
            if (mVELNOZOLuaFunction != null)
            {
                // Does nothing when the object has no VELNOZOLuaFunction; the returned int is
                // ignored.
                mVELNOZOLuaFunction.Call<int>(name, (int)tipsType);
            }
        }
        public static void OnFinishCall(msgTipsType tipsType)
        {
            // Goes through Instacne, so a widget reporting start or finish needs this component
            // already awake.
            Instacne.OnInvokeFunc("onFinish", tipsType);
        }
        public static void OnStartCall(msgTipsType tipsType)
        {
            Instacne.OnInvokeFunc("onStart", tipsType);
        }
        public void PushMsgToLamp(string msg)
        {
            _horseRaceLamp.AddMsg(msg);
        }
        public void AddSystemNotify(string msg,bool mergeMsg = false)
        {
            _systemNotify.AddTip(msg,mergeMsg,0);
        }
        public void PushMidMsgToLamp(string msg)
        {
            _midhorseRaceLamp.AddMsg(msg);
        }
        public void AddPlayerNotify(string msg,bool mergeMsg = false)
        {
            // Null or empty text is dropped here; the other Add methods pass text through
            // unchecked.
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            _playerNotify.AddTip(msg, mergeMsg,0);
        }
        public void AddPlayerColorNotify(string msg,int addCondition, bool mergeMsg = false)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            // addCondition is passed on unchanged, and how it is read depends on the widget
            // assigned.
            _playerColorNotify.AddTip(msg, mergeMsg, addCondition);
        }
        public void AddPlayerWarnNotify(string msg)
        {
            _playerWarnNotify.AddTip(msg, false, 0);
        }
        public void AddPlayerEXPCrit(string msg, int addCondition)
        {
            // For a ComnonPanel, addCondition packs the sprite index × 1000 plus the animation
            // index, e.g. 1002 for sprite 1 and animation 2.
            _playerEXPCrit.AddTip(msg, false, addCondition);
        }
        //物品获得
        public void AddComnonMsg(string msg,int addCondition)
        {
            _ComnonPanel.AddTip(msg,false,addCondition);
        }
        //金钱获取
        public void AddMoneyNotify(string iconName,string num)
        {
            // Uses the icon overload of AddTip, which fills the paired icon and amount queues that
            // TipStream drains.
            _moneyTipStream.AddTip(iconName,num,0);
        }
        //拉巴公告
        public void AddLabaNotify(string msg)
        {
            _labaRaceLamp.AddMsg(msg);
        }

        /// <summary>
        /// _playerColorNotify, _ComnonPanel and _labaRaceLamp are left untouched here.
        /// </summary>
        public void ClearAllMsg()
        {
            _horseRaceLamp.ClearMsg();
            _midhorseRaceLamp.ClearMsg();
            _systemNotify.ClearMsg();
            _playerNotify.ClearMsg();
            _playerWarnNotify.ClearMsg();
            _moneyTipStream.ClearMsg();
            _playerEXPCrit.ClearMsg();
        }
        public void CloseHorseRaceLampMsg()
        {
            // Clears the top marquee and hides it, which also reports finish under that lamp's
            // tipsType.
            _horseRaceLamp.OnLeaveState();
        }
        public void ClearPlayerEXPMsg()
        {
            _playerEXPCrit.ClearMsg();
        }
        public void ClearMoneyMsg()
        {
            _moneyTipStream.ClearMsg();
        }
        public void SetMoneyMsgShowState(bool show,bool clearExitMsg)
        {
            // With show false, both AddTip overloads of the money stream drop new entries;
            // clearExitMsg also empties what it holds.
            _moneyTipStream.SetShowMsg(show,clearExitMsg);
        }
        public void SetMoneyMsgMaskFlag(byte maskFlag,bool clearExitMsg)
        {
            _moneyTipStream.SetMaskFlag(maskFlag,clearExitMsg);
        }
    }
}
