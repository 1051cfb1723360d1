/*
 * Slides a button between its starting local position and that position offset by _moveDistance,
 * flipping an open flag on each click. SelectOpen and SelectClose only set up a move from wherever
 * the button currently is. Update interpolates that move with the chosen DOTween ease. When time
 * runs out, Update snaps to the target and swaps the button's sprite and title to match the flag.
 * Start must run before either select method, because it captures the transform and end positions
 * they use.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TroggleButton : MonoBehaviour
{
    public Button _button;
    public Text _title;

    public string _selectTitle = CSTRING.GET_CN(23);
    public string _unselectTitle = CSTRING.GET_CN(24);
    public Sprite _selectSprite;
    public Sprite _unSelectSprite;

    public bool _isOpen = false;

    public Vector2 _moveDistance = Vector2.zero;
    public Ease _ease = Ease.Linear;
    /// <summary>
    /// Speed in local units per second; a 120-unit move at 60 takes 2 seconds.
    /// </summary>
    public float _moveSpeed = 60;

    private Vector3 _orgPosition = Vector3.zero;
    private Vector3 _endPosition = Vector3.zero;
    private Vector3 _startPosition = Vector3.zero;
    private Vector3 _targetPosition = Vector3.zero;
    Transform _buttonTrans = null;
    bool _isMoving = false;

    float _totalTime = 0f;
    float _passTime = 0f;
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        _button.onClick.AddListener(Troggle);
        _buttonTrans = _button.transform;
        this._orgPosition = _buttonTrans.localPosition;
        this._endPosition = this._orgPosition;
        this._endPosition.x += _moveDistance.x;
        this._endPosition.y += _moveDistance.y;

        // The initial state is applied as a move from the original position. A closed button
        // therefore finishes on the next Update, and only then gets its unselected sprite and
        // title.
        if (_isOpen)
        {
            SelectOpen();
        }
        else
        {
            SelectClose();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (_isMoving)
        {
            _passTime += Time.deltaTime;
            if (_passTime < _totalTime)
            {
                float percent = DOVirtual.EasedValue(0, 1, _passTime / _totalTime, _ease);
                // Blends start and target by the eased fraction. Halfway through with Linear ease,
                // a move from x 0 to x 100 puts the button at x 50.
                _buttonTrans.localPosition = _targetPosition * percent + _startPosition * (1 - percent);
            }
            else
            {
                _isMoving = false;
                _passTime = 0;
                _buttonTrans.localPosition = _targetPosition;
                if (_isOpen)
                {
                    _button.image.sprite = _selectSprite;
                    _title.text = _selectTitle;
                }
                else
                {
                    _button.image.sprite = _unSelectSprite;
                    _title.text = _unselectTitle;
                }
            }
        }
    }

    void Destroy()
    {
        _button.onClick.RemoveListener(Troggle);
    }

    public void Troggle()
    {
        if (_isOpen)
        {
            SelectClose();
        }
        else
        {
            SelectOpen();
        }
    }

    public void SelectOpen()
    {
        _isOpen = true;
        _isMoving = true;
        // Starting from the current position lets a click mid-move reverse smoothly, with a
        // duration shortened to the remaining distance.
        _startPosition = _buttonTrans.localPosition;
        _targetPosition = _endPosition;
        _totalTime = Vector3.Distance(_startPosition, _targetPosition) / _moveSpeed;
        _passTime = 0;
    }

    public void SelectClose()
    {
        _isOpen = false;
        _isMoving = true;
        _startPosition = _buttonTrans.localPosition;
        _targetPosition = _orgPosition;
        _totalTime = Vector3.Distance(_startPosition, _targetPosition) / _moveSpeed;
        _passTime = 0;
    }

    public bool IsSelect()
    {
        return _isOpen;
    }

    public void SetSelect(bool isOpen)
    {
        // Only changes the flag. No move starts, and the sprite and title stay as they are, but
        // the next Troggle acts on the new flag.
        _isOpen = isOpen;
    }
}
