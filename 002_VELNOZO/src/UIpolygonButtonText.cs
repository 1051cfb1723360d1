using UnityEngine;
using UnityEngine.UI;

public class UIpolygonButtonText : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 用于绑定
    /// </summary>
    public void TextUIpolygonButton()
    {
        Debug.Log("TextUIpolygonButton success-----------------------------");
    }
}
