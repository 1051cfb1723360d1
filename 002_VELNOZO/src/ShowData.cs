using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 简单的展示数据类
/// </summary>
public class ShowData : MonoBehaviour
{
    /// <summary>
    /// Tabber stores the button's index here and passes it to SetBtnCall.
    /// </summary>
    public int data;
}
