/*
 * Scrolls queued messages leftwards across a masked strip, marquee style. AddMsg appends to
 * _msgArray and shows the object. Update moves every LampText by the same amount each frame and
 * returns the leading one to _lampTextCache once it has left. It asks CreateLampText for another
 * when the last one's tail has entered the mask or nothing is on screen. Without _multiPlay only
 * one message scrolls at a time; with it, the next starts right behind the last. When the queue
 * and the strip are both empty, the object hides itself and reports finish to SystemMsgTip.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace VELNOZO{
    public class HorseRaceLamp : MonoBehaviour
    {
        //变量 
        public List<LampText> _lampTexts = new List<LampText>();
        /// <summary>
        /// Pool of LampText objects that have left the strip; these are reused before new ones are
        /// instantiated.
        /// </summary>
        public List<LampText> _lampTextCache = new List<LampText>();
        public List<string> _msgArray = new List<string>(); 

        public GameObject _MsgText;
        public RectTransform _MsgRoot;
        public SystemMsgTip.msgTipsType tipsType;

        protected  bool m_enableAddNewMsg = true; 
        public float _speed = 120;
        
        private bool _playing = false;
        public bool _multiPlay = false;
        /// <summary>
        /// A backlog larger than this many messages raises the speed to _speed * _speedRate for the
        /// next message.
        /// </summary>
        public int _speedUpStep = 5;
        public float _speedRate = 1.2f;
        /// <summary>
        /// Speed actually applied in Update. CreateLampText picks it per message, and AddMsg resets
        /// it while the object is inactive.
        /// </summary>
        private float _targetSpeed = 0; 
        /*====================================================================*/
        private void Update()
        {
            if (_playing)
            {
                float p = Time.timeScale;
                if (p < 0.01f)
                    p = 0.01f;
                // Dividing the scaled deltaTime by timeScale gives roughly real elapsed time, so
                // scrolling keeps its pace in slow motion; the 0.01 floor only keeps the divisor
                // above zero. Example: deltaTime 0.008 at timeScale 0.5 and speed 120 moves each
                // text by -1.92.
                float offset = -Time.deltaTime / p * _targetSpeed;
                for (int i = 0; i < _lampTexts.Count; i++)
                {
                    _lampTexts[i].UpdateOffset(offset);
                }
                if (_lampTexts.Count > 0)
                {
                    LampText f = _lampTexts[0];
                    // Only the head is checked, so at most one text is retired per frame.
                    if (f.IsLeave())
                    {
                        _lampTexts.Remove(f);
                        _lampTextCache.Add(f);
                    }
                }
                if(_lampTexts.Count > 0)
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
            // A lamp that was hidden starts over at base speed.
            if (!gameObject.activeSelf)
            {
                _targetSpeed = _speed;
            }
            if (m_enableAddNewMsg)
            {
                _msgArray.Add(msg);
                // Called for every message, so SystemMsgTip.OnStartCall fires once per added
                // message, not once per run.
                Show(true);
            }
            
        }
        /*====================================================================*/
        private void CreateLampText()
        {
            if (_msgArray.Count > 0)
            {
                if (_multiPlay)
                {
                    AddMsgToPlay();
                    return;
                }
                // In single mode a new message starts only once the strip is empty. Example: with
                // _speedUpStep 5 and 6 messages waiting, the speed becomes 120 * 1.2 = 144; with 5
                // waiting it stays 120.
                if (_lampTexts.Count < 1)
                {
                    if (_msgArray.Count > _speedUpStep)
                    {
                        _targetSpeed = _speed*_speedRate;
                    }
                    else
                    {
                        _targetSpeed = _speed;
                    }
                    AddMsgToPlay();
                }
            }else if(_lampTexts.Count <= 0)
            {
                Show(false);
            }
        }
        private void AddMsgToPlay()
        {
            string str = _msgArray[0];
            _msgArray.RemoveAt(0);
            LampText lampText=null;
            if (_lampTextCache.Count > 0)
            {
                // Takes the most recently pooled text; below, its left offset is reset to 0 before
                // it scrolls again.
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
        protected void Play(bool play)
        {
            _playing = play;
        }
        public bool IsPlay()
        {
            return _playing;
        }
        public void Show(bool show)
        {
            
            // Activation, the SystemMsgTip start or finish callback and the playing flag always
            // change together.
            gameObject.SetActive(show);
            if (show)
            {
                SystemMsgTip.OnStartCall(tipsType);
            }
            else
            {
                SystemMsgTip.OnFinishCall(tipsType);
            }
            Play(show);
        }
        /*====================================================================*/
        public void ClearMsg()
        {
            // Displayed texts are deactivated and pooled, but the object stays visible and
            // playing. The next Update then finds both lists empty and hides it through
            // CreateLampText.
            if (_msgArray != null)
            {
                _msgArray.Clear();
            }
            if (_lampTexts != null)
            {
                for (int i = 0; i < _lampTexts.Count; i++)
                {
                    LampText txt = _lampTexts[i];
                    txt.gameObject.SetActive(false);
                    _lampTextCache.Add(txt);
                }
                _lampTexts.Clear();
            }
            
        }
        public void OnLeaveState()
        {
            ClearMsg();
            Show(false);
        }
    }
}
