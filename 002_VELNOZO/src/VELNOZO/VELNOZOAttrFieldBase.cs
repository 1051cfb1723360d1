/*
 * Base attribute row holding a label Text and a value Text. SetLabel and SetValue write strings
 * into them directly; subclasses format numbers into value.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using Sirenix.OdinInspector;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine.Events;

namespace VELNOZO
{
    public class VELNOZOAttrFieldBase : VELNOZOWidgetBase
    {
        public Text label;
        public Text value;
        public void SetLabel(string val)
        {
            label.text = val;
        }
        public void SetValue(string val)
        {
            value.text = val;
        }
    }
}
