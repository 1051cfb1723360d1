/*
 * A floating tip that fades in, rises from below its rest position to y 0, holds, and then fades
 * out. It is driven by outside calls to UpateData with the elapsed time. The Create factories
 * instantiate the prefab under a parent, cache an optional Animator and call Init, which caches
 * the RectTransform before TextReset resets the timers and position. Spawn and Despawn reuse one
 * instance by setting its scale to one or zero. Callers can query IsBornOK, IsTopReachBorn and
 * GetYPosition, and can call SetDestYPostion to slide a tip to a new Y; that slide replaces the
 * rise animation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace VELNOZO
{
    /// <summary>
    /// 小的冒泡对象
    /// </summary> 
    public class TipText : MonoBehaviour
    {
        /// <summary>
        /// When true, TextReset widens the background to the text's preferred width plus
        /// _textBackFixedLenght, but never below _textMinWidth.
        /// </summary>
        public bool _backImgAdapte = true;

        public Text _tipText;           // 显示文字的text
        public CanvasGroup _canvasGroup;
        public Image _backImag;         // 背景图片

        public Image _sprite;       // 图标

        /// <summary>
        /// The tip starts _bornFloatUp units below 0 and rises to 0 over _bornFloatUpTime seconds.
        /// </summary>
        public float _bornFloatUp = 60.0f;         // 往上飘动的距离
        public float _bornFloatUpTime = 1;      // 飘动的时间

        public float _showhideTime = 0.25f;     // 文字消失时的过渡时间
        /// <summary>
        /// Fading out starts after _lifeTime and ends at _lifeTime + _bornFloatUpTime, which
        /// TextReset stores in _totalTime.
        /// </summary>
        public float _lifeTime = 2.0f;         // 显示的时间(超出这个时间为淡出阶段)

        public float _textBackFixedLenght = 20; // 文字是背景检测的固定宽度
        public float _textMinWidth = 400;      // 最小宽度

        public float _lifeTimePass = 0;     // 生存的时间
        protected RectTransform _rectTransform;   // ugui组件
        protected float _fadeOutTime;
        protected float _totalTime;         // 总的显示时间
        /// <summary>
        /// IsTopReachBorn compares the current y against minus this height.
        /// </summary>
        protected float _realHeight = 40;   // 高度

        // 当前最下面的飘起显示的特性
        protected bool _isBornFloatUp = true;
        /// <summary>
        /// SetDestYPostion resets this duration to 0.25 on every call.
        /// </summary>
        protected float _floatUpTime = 0.25f;     //   飘动消失的过渡时间

        // 堆叠层数发生变化 往上飘动的特性
        protected bool _isfloatUp = false;
        /// <summary>
        /// _orgY is where a stack slide starts and _offsetY is how far it moves; _floatUpTimePass
        /// times that slide.
        /// </summary>
        protected float _offsetY = 0;
        protected float _floatUpTimePass = 0;
        protected float _orgY = 0;

        /// <summary>
        /// This caches whether GetComponent found an Animator, so Spawn and Despawn can skip
        /// animator calls when there is none.
        /// </summary>
        protected bool m_hasAnimator = false;   // 有没有动画;
        protected Animator m_thisAnimator;      // 动画机;

        /// <summary>
        /// 工厂方法
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static TipText Create(RectTransform parent, GameObject prefab, string msg,float realHeight)
        {
            // Each factory instantiates the prefab, parents it without keeping world position, and
            // reads the TipText component from the new copy.
            GameObject gameObj = GameObject.Instantiate(prefab);
            gameObj.transform.SetParent(parent, false);
            TipText tipText = gameObj.GetComponent<TipText>();
            tipText.m_thisAnimator = tipText.GetComponent<Animator>();
            tipText.m_hasAnimator = (tipText.m_thisAnimator != null);
            // Init has to run before UpateData, because it sets _rectTransform, which every later
            // method uses.
            tipText.Init(parent, msg, realHeight);
            return tipText;
        }
        public static TipText CreateWithSprite(RectTransform parent, GameObject prefab, string msg, float realHeight,Sprite sp,int index)
        {
            GameObject gameObj = GameObject.Instantiate(prefab);
            gameObj.transform.SetParent(parent, false);
            TipText tipText = gameObj.GetComponent<TipText>();
            tipText.m_thisAnimator = tipText.GetComponent<Animator>();
            tipText.m_hasAnimator = (tipText.m_thisAnimator != null);

            if (tipText.m_hasAnimator)
            {
                // Both animator parameters are set before Init, and only when the prefab has an
                // Animator.
                tipText.m_thisAnimator.SetTrigger(ActorStateMachineControllerBase.triggerBreakHash);
                tipText.m_thisAnimator.SetInteger(ActorStateMachineControllerBase.stateIDHash, index);
            }
            tipText.Init(parent, msg, realHeight);
            // A null sprite leaves the prefab's own icon in place.
            if(sp != null)
            {
                tipText._sprite.overrideSprite = sp;
            }
            return tipText;
        }

        public static TipText CreateIconMsg(RectTransform parent, GameObject prefab, string iconName, string num,
            float realHeight)
        {
            GameObject gameObj = GameObject.Instantiate(prefab);
            gameObj.transform.SetParent(parent, false);
            var tipText = gameObj.GetComponent<TipText>();
            tipText.m_thisAnimator = tipText.GetComponent<Animator>();
            tipText.m_hasAnimator = (tipText.m_thisAnimator != null);
            // The two-string Init calls the two-string TextReset, which does nothing in this
            // class, so timers and position stay at their field values unless the component is a
            // subclass that overrides it.
            tipText.Init(parent, iconName, num, realHeight);
            return tipText;
        }

        protected void Init(RectTransform parent, string msg,float realHeight)
        {
            _rectTransform = gameObject.GetComponent<RectTransform>();
            _realHeight = realHeight;
            TextReset(msg);
        }

        protected void Init(RectTransform parent, string iconName, string num, float realHeight)
        {
            _rectTransform = gameObject.GetComponent<RectTransform>();
            _realHeight = realHeight;
            TextReset(iconName, num);
        }
        protected virtual void TextReset(string msg)
        {
            _lifeTimePass = 0;
            // Example: with _lifeTime 2 and _bornFloatUpTime 1, the fade-out runs from 2 to 3
            // seconds.
            _fadeOutTime = _lifeTime;
            _totalTime = _lifeTime + _bornFloatUpTime;
            // Alpha starts at 0, and UpateData fades it in.
            _canvasGroup.alpha = 0;
            _isfloatUp = false;
            _isBornFloatUp = true;
            _offsetY = 0;
            _floatUpTimePass = 0;
            _orgY = 0;

            _tipText.text = msg;    // 显示的文字
            if (_backImgAdapte)
            {
                Vector2 dele = _rectTransform.sizeDelta;
                // Example: a preferred width of 300 plus 20 gives 320, which is below 400, so the
                // width becomes 400.
                dele.x = _tipText.preferredWidth + _textBackFixedLenght;       // 文字宽度 + 固定的扩张
                if (dele.x < _textMinWidth)
                {
                    dele.x = _textMinWidth;
                }
                _rectTransform.sizeDelta = dele;                               // 设置背景宽度
            }
            Vector3 localPos = _rectTransform.localPosition;                 // 飘动的初始为止
            // The tip starts at -_bornFloatUp, such as -60, and UpateData raises it to 0.
            localPos.y = -_bornFloatUp;
            _rectTransform.localPosition = localPos;
        }

        protected  virtual void TextReset(string iconName, string num)
        {
            
        }

        public virtual void UpateData(float time, float timeScale = 1.0f)
        {
            _lifeTimePass += time;      // 更新生存时间

            // 透明度
            if (_lifeTimePass < _showhideTime)
            {
                // The square root gives a fast early rise. With _showhideTime 0.25, at 0.0625 s
                // the rate is 0.25 and alpha is 0.5.
                float rates = _lifeTimePass / _showhideTime;
                _canvasGroup.alpha = Mathf.Pow(rates, 0.5f); ;
            }
            else if (_lifeTimePass > _fadeOutTime && _lifeTimePass < _totalTime)
            {
                // Linear fade that reaches 0 at _totalTime. With _totalTime 3 and _showhideTime
                // 0.25, at 2.9 s alpha is 0.4.
                _canvasGroup.alpha = (_totalTime - _lifeTimePass) / _showhideTime;
            }

            // 最下面的飘动的状态
            if (_isBornFloatUp)
            {
                // 飘动功能
                if (_lifeTimePass < _bornFloatUpTime)
                {
                    // Example: with _bornFloatUp 60 and a rise time of 1, at 0.5 s the y is 60 *
                    // (0.5 - 1) = -30.
                    float rateFloat = _lifeTimePass / _bornFloatUpTime;

                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = _bornFloatUp * (rateFloat - 1);
                    _rectTransform.localPosition = localPos;
                }
                else
                {
                    // Once the rise time has passed, y snaps to 0 and the rise ends, which lets
                    // the stack-slide branch run on later calls.
                    _isBornFloatUp = false;
                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = 0;
                    _rectTransform.localPosition = localPos;
                }
            }
            // 层数变化导致的浮动
            else if (_isfloatUp)
            {
                // Linear slide from _orgY to _orgY + _offsetY. From 0 toward 40 over 0.25 s, the y
                // is 20 at 0.125 s.
                _floatUpTimePass += time;

                if (_floatUpTimePass < _floatUpTime)
                {
                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = _orgY + _offsetY * _floatUpTimePass / _floatUpTime;
                    _rectTransform.localPosition = localPos;
                }
                else
                {
                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = _orgY + _offsetY;
                    _rectTransform.localPosition = localPos;
                    _isfloatUp = false;
                }
            }
        }

        /// <summary>
        /// 淡出阶段
        /// </summary>
        /// <returns></returns>
        public bool IsFadeOut()
        {
            // This becomes true only strictly after _totalTime, when the fade has reached 0.
            return _lifeTimePass > _totalTime;
        }

        public bool IsBornOK()
        {
            return (_lifeTimePass >= _bornFloatUpTime);
        }

        /// <summary>
        /// 是否达到出生的最高点
        /// </summary>
        /// <returns></returns>
        public bool IsTopReachBorn()
        {
            // Example with _realHeight 40: a tip rising from -60 passes the test once y is above
            // -40. Clearing the rise flag then stops it at that height.
            bool isTopReached = (_rectTransform.localPosition.y > -_realHeight);
            if (isTopReached)
            {
                _isBornFloatUp = false;
            }
            return isTopReached;
        }

        // 设置目标 Y
        public void SetDestYPostion(float y)
        {
            // This cancels any rise in progress. The slide starts from the current y, wherever the
            // tip is.
            _floatUpTime = 0.25f;

            _isBornFloatUp = false;
            _isfloatUp = true;
            _floatUpTimePass = 0;

            _orgY = _rectTransform.localPosition.y;
            _offsetY = y - _orgY;
        }

        public float GetYPosition()
        {
            return _rectTransform.localPosition.y;
        }


        // 对象池相关函数
        // 激活回来的情况
        public void Spawn(string msg)
        {
            // The scale goes back to one because Despawn hides the tip by setting its scale to
            // zero.
            _rectTransform.localScale = Vector3.one;
            TextReset(msg);
        }

        public void Spawn(string iconName, string num)
        {
            _rectTransform.localScale = Vector3.one;
            TextReset(iconName, num);
        }


        public void Spawn(string msg,Sprite sprite,int anim)
        {
            // The sprite is assigned even when it is null, and a null value clears the override.
            _sprite.overrideSprite = sprite;
            // The Animator is optional. The cached flag reflects what GetComponent returned.
            if (!m_hasAnimator)
            {
                m_thisAnimator = GetComponent<Animator>();
                m_hasAnimator = (m_thisAnimator != null);
            }
            if (m_hasAnimator)
            {
                // The Animator is enabled again because Despawn disabled it; here the integer is
                // set before the trigger fires.
                m_thisAnimator.enabled = true;
                m_thisAnimator.SetInteger(ActorStateMachineControllerBase.stateIDHash, anim);
                m_thisAnimator.SetTrigger(ActorStateMachineControllerBase.triggerBreakHash);
            }

            Spawn(msg);
        }
        // 从对象池中取消激活的情况
        public void Despawn()
        {
            // The tip is hidden by zero scale rather than by deactivating it, so the GameObject
            // stays active.
            _rectTransform.localScale = Vector3.zero;
            if (m_hasAnimator)
            {
                m_thisAnimator.enabled = false;
            }
        }

    }
}
