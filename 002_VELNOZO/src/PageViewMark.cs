/*
 * Builds one toggle per page under a toggle group and turns on the toggle for the page a PageView
 * reports. Start clones togglePrefab count times, then replaces the view's page-changed handler
 * with its own and marks page 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PageViewMark : MonoBehaviour
{
    public ToggleGroup toggleGroup;
    public Toggle      togglePrefab;
    public PageView    pageView;
    public int         count = 1;

    private List<Toggle> toggleList = new List<Toggle>();

    /// <summary>
    /// Negative indexes are ignored; otherwise the index is a list position, so page 2 turns on the
    /// third toggle.
    /// </summary>
    void OnScrollPageChanged(int currentPageIndex)
    {
        if (currentPageIndex >= 0)
        {
            toggleList[currentPageIndex].isOn = true;
        }
    }

    Toggle CreateToggle()
    {
        Toggle toggle = GameObject.Instantiate(togglePrefab);
        toggle.gameObject.SetActive(true);
        toggle.transform.SetParent(toggleGroup.transform);

        toggle.transform.localScale    = Vector3.one;
        toggle.transform.localPosition = Vector3.zero;
        return toggle;
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < count; i++)
        {
            toggleList.Add(CreateToggle());
        }

        pageView.OnPageChanged = OnScrollPageChanged;
        OnScrollPageChanged(0);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
