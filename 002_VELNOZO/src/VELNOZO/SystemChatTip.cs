/*
 * Scrolls broadcast chat messages across a strip. It works like HorseRaceLamp, but at a fixed
 * _speed in game time, and each message follows directly behind the previous one. AddMsg shows the
 * object and queues the message with contactEndStr appended. Update shifts the LampTexts, pools
 * the leading one once it leaves and runs its LinkImageText Recycle, and creates the next when the
 * tail enters the mask. Showing false plays an Animator state instead of deactivating, while Hide
 * forces the object off whatever is asked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class SystemChatTip : MonoBehaviour
    {

        //变量 
        public List<LampText> _lampTexts = new List<LampText>();
        public List<LampText> _lampTextCache = new List<LampText>();
        public List<string> _msgArray = new List<string>();
        public GameObject _MsgText;
        public RectTransform _MsgRoot;

        protected bool m_enableAddNewMsg = true;
        /// <summary>
        /// Appended to every queued message.
        /// </summary>
        public string contactEndStr = "";
        public float _speed = 120;
        private bool _show;
        /// <summary>
        /// While set, Show always deactivates the object and stops scrolling, whatever it is asked.
        /// </summary>
        private bool _hide = false;
        private bool _playing = false;
        /*====================================================================*/
        private void Update()
        {
            if (_playing)
            {
                // Uses scaled deltaTime, so the text slows with Time.timeScale and stops when it
                // is 0. Example: deltaTime 0.02 at _speed 120 gives -2.4.
                float offset = -Time.deltaTime * _speed;
                for (int i = 0; i < _lampTexts.Count; i++)
                {
                    _lampTexts[i].UpdateOffset(offset);
                }
                if (_lampTexts.Count > 0)
                {
                    LampText f = _lampTexts[0];
                    if (f.IsLeave())
                    {
                        _lampTexts.Remove(f);
                        _lampTextCache.Add(f);
                        // Lets any LinkImageText on the retired text run its Recycle step before
                        // it waits in the pool.
                        Recycle(f);
                    }
                }
                if (_lampTexts.Count > 0)
                {
                    LampText tail = _lampTexts[_lampTexts.Count - 1];
                    if (tail.IsTailEnterMask())
                    {
                        CreateLampText();
                    
                    }
                }
                else
                {
                    CreateLampText();
                }
            }
        }
        /*====================================================================*/
        public void AddMsg(string msg)
        {
            if (m_enableAddNewMsg)
            {
                // Show runs before the message is queued. If Hide is set, the object is forced
                // off, but the message is still queued.
                Show(true);
                _msgArray.Add(msg + contactEndStr);
            }
        }
        /*====================================================================*/
        private void CreateLampText()
        {
            // There is no single-message mode here: every call starts the next queued message
            // right away.
            if (_msgArray.Count > 0)
            {
                string str = _msgArray[0];
                _msgArray.RemoveAt(0);
                LampText lampText = null;
                if (_lampTextCache.Count > 0)
                {
                    lampText = _lampTextCache[_lampTextCache.Count - 1];
                    _lampTextCache.RemoveAt(_lampTextCache.Count - 1);
                    lampText.Reinit(str);
                    lampText.gameObject.SetActive(true);
                }
                else
                {
                    lampText = LampText.Create(_MsgRoot, _MsgText, str);
                }
                _lampTexts.Add(lampText);
                lampText.SetOffset(0);
            }
            else
            {
                if (_lampTexts.Count <= 0)
                {
                    Show(false);
                }
            }
        }
        protected void Play(bool play)
        {
            _playing = play;
        }
        public bool IsShow()
        {
            return _show;
        }
        public void Show(bool show)
        {
            // A set _hide overrides any show request.
            if (_hide)
            {
                _show = false;
                gameObject.SetActive(false);
            }
            else
            {
                _show = show;
                // Hiding sets the Animator integer chatlab to 1 rather than deactivating, so an
                // Animator must sit on this object. _playing still drops to false below, so the
                // text stops at once.
                if(show){
                    gameObject.SetActive(show);
                }
                else
                {
                    //常规动画
                    gameObject.GetComponent<Animator>().SetInteger("chatlab",1);
                }
            }
            Play(_show);
        }
        public void CloseChattip()
        {
            // Deactivates directly; unlike Show(false), it leaves _show and _playing untouched.
            gameObject.SetActive(false);
        }
        public void Hide(bool hide)
        {
            _hide = hide;
            // Hide(false) shows the object and starts playing even when nothing is queued. The
            // next Update then finds no messages and calls Show(false).
            Show(!_hide);
        }
        public bool IsHide()
        {
            return _hide;
        }
        /*====================================================================*/
        public void ClearMsg()
        {
            // Displayed texts are deactivated and pooled without Recycle being called on them.
            _msgArray.Clear();
            for (int i = 0; i < _lampTexts.Count; i++)
            {
                LampText txt = _lampTexts[i];
                txt.gameObject.SetActive(false);
                _lampTextCache.Add(txt);
            }
            _lampTexts.Clear();
        }
        public void EnableAddMsg(bool enable, bool clearExist)
        {
            m_enableAddNewMsg = enable;
            if (clearExist)
            {
                ClearMsg();
            }
        }

        private void Recycle(LampText txt)
        {
            if (txt != null)
            {
                LinkImageText linkTxt = txt.GetComponent<LinkImageText>();
                if (linkTxt != null)
                {
                    linkTxt.Recycle();
                }
            }
        }
        public void OnRecvSystemMessage(int prefabIndex, string iconname, string sender, string message,byte srcType)
        {
            // Only the text is used; no mask flag is consulted.
            AddMsg(message);
        }
    }
}
