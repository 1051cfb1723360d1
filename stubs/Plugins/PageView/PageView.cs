// Stand-in for the PageView UI asset (a paged scroll view): it holds the page-change callback that
// its owner sets; nothing is scrolled or drawn here.
using System;
using UnityEngine;

public partial class PageView : MonoBehaviour
{
    public Action<int> OnPageChanged;
}
