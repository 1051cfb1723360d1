/*
 * A UI Text that shows an integer and scrolls toward each newly assigned value. Setting text
 * stores the raw string and runs Init, which parses it, can fit the rect width, and sets a signed
 * per-second rate and a duration. Update then moves the shown value each frame and snaps to the
 * target when the duration runs out. Displayed strings are written through base.text with
 * Numformat, so they never re-enter Init.
 */
using UnityEngine;
    using UnityEngine.UI;

    public class ScrollText : Text
    {

        public delegate void TextScrollOverDelegate(int t);

        [HideInInspector]
        public float SizeOffset = 0;

        [HideInInspector]
        public float Duration;

        [HideInInspector]
        public float Speed = 10;

        [HideInInspector]
        public string Numformat = "+{0:N0}";

        /// <summary>
        /// eFromZero starts every scroll at 0; eFromCurValue continues from the value already on
        /// screen.
        /// </summary>
        [HideInInspector]
        public enum ScrollType
        {
            eFromZero ,
            eFromCurValue
        }
        [HideInInspector]
        public ScrollType CurScrollType = ScrollType.eFromCurValue;

        /// <summary>
        /// eSpeed derives Duration from the distance and Speed; eDuration derives Speed from the
        /// distance and Duration.
        /// </summary>
        [HideInInspector]
        public enum ScrollUpType
        {
            eDuration,
            eSpeed
        }
        [HideInInspector]
        public ScrollUpType CurScrollUpType = ScrollUpType.eSpeed;

        [HideInInspector]
        public bool ControlWidth;

        /// <summary>
        /// _value is the number shown, _detail the signed change per second, _detailtime the
        /// elapsed seconds and _targetValue the parsed goal; _isValidate marks a scroll in
        /// progress.
        /// </summary>
        private float _value;
        private float _detail;

        private float _detailtime;
        private float _targetValue;

        private bool _isValidate;
        private float test_value = 1000;

        [HideInInspector]
        public bool EnableSroll = true;
        private void TextValue()
        {
            text = System.Convert.ToString(test_value);
        }


        protected override void Awake()
        {
            base.Awake();
            _value = 0;
        }

        private void Update()
        {
            if (!_isValidate)
            {
                return;
            }
            _detailtime += Time.deltaTime;
            if (_detailtime >= Duration)
            {
                // Snapping on timeout lands exactly on the target despite the float steps.
                _value = _targetValue;
                _isValidate = false;
                _detail = 0;
                _detailtime = 0;
                _targetValue = 0;
            }
            else
            {
                _value += _detail * Time.deltaTime;
            }

            // Writes through base.text, Text's own setter, so Init does not run again on the
            // formatted string.
            base.text = string.Format(Numformat, _value);
        }

        public override string text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
                Init();
            }


        }

        void Init()
        {
            try
            {
                // Only whole numbers parse; text like "12.5" throws, is logged by the catch, and
                // leaves any running scroll as it was.
                _targetValue = System.Convert.ToInt64(m_Text);

                if (ControlWidth)
                {
                    var rectT = this.rectTransform;
                    Vector2 newSize = rectT.sizeDelta;

                    Font font = this.font;
                    // Glyphs must be in the font texture before GetCharacterInfo can report their
                    // advance; characters it cannot find add nothing.
                    font.RequestCharactersInTexture(m_Text, this.fontSize, this.fontStyle);

                    float width = 0;
                    for (int i = 0; i < m_Text.Length; i++)
                    {
                        CharacterInfo characterInfo;
                        if (font.GetCharacterInfo(m_Text[i], out characterInfo, fontSize, this.fontStyle))
                        {
                            width += characterInfo.advance;
                        }
                    }

                    // The width covers only the raw digits, so any extra characters Numformat adds
                    // must fit within SizeOffset.
                    newSize.x = width + SizeOffset;

                    rectT.sizeDelta = newSize;
                }


            }
            catch
            {
                Debug.LogErrorFormat("只支持数字:{0}", m_Text);
                return;
            }

            // Outside play mode the number is shown at once, with no scroll.
            if (!Application.isPlaying)
            {
                // 编辑器
                base.text = string.Format(Numformat, m_Text);
                return;
            }

            if (string.IsNullOrEmpty(m_Text))
            {
                return;
            }

            if (_targetValue == _value)
            {
                base.text = string.Format(Numformat, _value);
                return;
            }

            if (!EnableSroll)
            {
                _value = _targetValue;
                base.text = string.Format(Numformat, _value);
                return;
            }

            _isValidate = true;
            if (CurScrollType == ScrollType.eFromZero)
            {
                _value = 0;
            }

            if(CurScrollUpType == ScrollUpType.eSpeed)
            {
                // Example: 0 to 50 at Speed 10 gives a Duration of 5 s; in eDuration mode, 100 to
                // 40 over 2 s gives Speed 30, and the rate below becomes -30.
                Duration = Mathf.Abs(_targetValue - _value) / Speed;
            }
            else
            {
                Speed = Mathf.Abs(_targetValue - _value) / Duration;
            }
           
            _detail = _targetValue > _value ? Speed : -Speed;
            _detailtime = 0;
        }
    }
