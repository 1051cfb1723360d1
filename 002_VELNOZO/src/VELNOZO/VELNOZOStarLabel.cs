/*
 * Draws a star rating with two Images: a frame sized for the total count and a solid image sized
 * for the filled count. Each is stretched to N sprite widths and scaled so one star takes
 * _unitWidth by _unitHeight. When the filled count changes and an effect star is assigned, the
 * change is animated one star at a time. DoAddSolidStar moves the effect star to the slot gained
 * or lost and tweens it, and OnAddShowSolidStar commits the count and starts the next step until
 * the target is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using BehaviorDesigner.Runtime;

namespace VELNOZO
{
    /// <summary>
    /// 星级展示UI
    /// </summary>
    public class VELNOZOStarLabel : MonoBehaviour, IStarLabel
    {
        public int _starTotalNum = 1;
        public Image _starFrame;
        public Image _starSolid;
        public RectTransform _EffectStar;
        public int _starSolidNum = 0;
        public float _delayTime = 0.5f;
        int _destSolidNum = 0;
        public float _unitWidth = 0;
        public float _unitHeight = 0;
        public void SetStarActive(bool active)
        {
            gameObject.SetActive(active);
        }

        public void InitStar(int totalNum, int SolidNum)
        {
            SetTotalNum(totalNum);
            _SetStarNum(SolidNum);
        }

        public void SetTotalNum(int num)
        {
            _starTotalNum = num;
            if (_starFrame != null && _starFrame.sprite != null)
            {
                Rect spriteRect = _starFrame.sprite.rect;
                // Width is the total times the sprite width, and the scale then maps one sprite
                // width to _unitWidth. For example, a 40-pixel sprite, 5 stars and a _unitWidth of
                // 20 give a 200-wide rect at scale 0.5.
                _starFrame.rectTransform.sizeDelta = new Vector2(spriteRect.width * _starTotalNum, spriteRect.height);
                _starFrame.rectTransform.localScale = new Vector3(_unitWidth / spriteRect.width, _unitHeight / spriteRect.height, 1);
            }
        }
        /// <summary>
        /// The request is compared with the count currently shown, so repeating that value does
        /// nothing. Without an effect star, the new count is applied at once.
        /// </summary>
        public void SetStarNum(int num)
        {
            if (num != _starSolidNum)
            {
                _destSolidNum = num;
                if (_EffectStar != null)
                {
                    _EffectStar.gameObject.SetActive(true);
                    DoAddSolidStar(_delayTime);
                    return;
                }
                else
                {
                    _SetStarNum(num);
                }
            }
        }


        /// <summary>
        /// Moves one star toward _destSolidNum per call. When adding, the count rises first and the
        /// effect star grows from zero at the new slot's centre, at (n - 0.5) × _unitWidth. The
        /// solid image only changes when the tween completes. When removing, the solid image
        /// shrinks at once and the effect star shrinks away over the freed slot. An effect star
        /// without an Image applies the target directly.
        /// </summary>
        void DoAddSolidStar(float duration)
        {
            if (_starSolidNum < _destSolidNum)
            {
                _starSolidNum += 1;
                Vector2 pos = _EffectStar.anchoredPosition;
                pos.x = _unitWidth * (_starSolidNum - 0.5f);
                pos.y = _unitHeight * 0.5f;
                _EffectStar.anchoredPosition = pos;
                _EffectStar.localScale = Vector3.zero;
                Image image = _EffectStar.GetComponent<Image>();
                if(image != null)
                {
                    Rect spriteRect = image.sprite.rect;
                    Vector3 scale = new Vector3(_unitWidth / spriteRect.width, _unitHeight / spriteRect.height, 1);
                    // Stops an earlier tween on the effect star before starting the next one.
                    _EffectStar.DOKill();
                    _EffectStar.DOScale(scale, duration).SetEase(Ease.OutBack).OnComplete(OnAddShowSolidStar);
                    _EffectStar.DORotate(new Vector3(0, 0, 720), duration, RotateMode.LocalAxisAdd).SetEase(Ease.OutQuad);
                    return;
                }
                _SetStarNum(_destSolidNum);

            }
            else
            {
                _starSolidNum -= 1;

                Vector2 pos = _EffectStar.anchoredPosition;
                pos.x = _unitWidth * (_starSolidNum + 0.5f);
                pos.y = _unitHeight * 0.5f;
                _EffectStar.anchoredPosition = pos;

                Image image = _EffectStar.GetComponent<Image>();
                if (image != null)
                {
                    _SetStarNum(_starSolidNum);
                    Rect spriteRect = image.sprite.rect;
                    _EffectStar.localScale = new Vector3(_unitWidth / spriteRect.width, _unitHeight / spriteRect.height, 1);
                    _EffectStar.DOKill();
                    _EffectStar.DOScale(Vector3.zero, duration).SetEase(Ease.InQuad).OnComplete(OnAddShowSolidStar);
                    _EffectStar.DORotate(new Vector3(0, 0, 720), duration, RotateMode.LocalAxisAdd).SetEase(Ease.OutQuad);

                }
                else
                {
                    _SetStarNum(_destSolidNum);
                }
            }
        }
        /// <summary>
        /// Runs when the tween completes. It commits the count to the solid image, then either
        /// steps again or hides the effect star once the target is reached.
        /// </summary>
        void OnAddShowSolidStar()
        {
            _SetStarNum(_starSolidNum);
            if (_starSolidNum != _destSolidNum)
            {
                DoAddSolidStar(_delayTime);
            }
            else
            {
                _EffectStar.gameObject.SetActive(false);
            }
        }

        void _SetStarNum(int num)
        {
            _starSolidNum = num;
            if (_starSolid != null && _starSolid.sprite != null)
            {
                Rect spriteRect = _starSolid.sprite.rect;
                _starSolid.rectTransform.sizeDelta = new Vector2(spriteRect.width * _starSolidNum, spriteRect.height);
                _starSolid.rectTransform.localScale = new Vector3(_unitWidth / spriteRect.width, _unitHeight / spriteRect.height, 1);
            }
        }

        public void SetStarLabel(int totalNum, int starNum)
        {
            SetTotalNum(totalNum);
            SetStarNum(starNum);
        }

        private void Awake()
        {
            Init();
        }
        private void OnDestroy()
        {
            _EffectStar.DOKill();
        }
        /// <summary>
        /// Applies the total and filled counts already stored on the component without animation.
        /// </summary>
        protected void Init()
        {
            SetTotalNum(_starTotalNum);
            _SetStarNum(_starSolidNum);
        }
    }
}
