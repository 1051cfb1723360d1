using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns literal backslash sequences typed into the Text into real newline, tab and carriage-return
/// characters, once at Start.
/// </summary>
public class TextESCSupport : MonoBehaviour
{

    private Text t;

    // Use this for initialization
    void Start()
    {
        t = transform.GetComponent<Text>();
        t.text = t.text.Replace("\\n", "\n");
        t.text = t.text.Replace("\\t", "\t");
        t.text = t.text.Replace("\\r", "\r");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
