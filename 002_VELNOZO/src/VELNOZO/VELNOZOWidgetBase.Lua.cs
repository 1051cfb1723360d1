using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// The widget members that scripts and derived widgets call and no part defined.
    /// </summary>
    public partial class VELNOZOWidgetBase
    {
        /// <summary>
        /// Drops the data a script table put on the widget; a plain widget holds none.
        /// </summary>
        public virtual void ClearLuaTable()
        {
        }

        /// <summary>
        /// One entry of the table given to SetLuaTable; a plain widget has no keys of its own, so
        /// each one is reported.
        /// </summary>
        internal virtual void ParseLuaTableKeyValue(LuaState luaState, int keyPos, int valuePos, object userData)
        {
            Debug.LogErrorFormat("{0} unsupport key:{1}", name, luaState.CheckValue<object>(keyPos));
        }

        /// <summary>
        /// A click on the child's Button calls the script function of that name on the window
        /// this widget belongs to.
        /// </summary>
        public virtual void SetChildClick(int index, string name, bool removeAllListeners)
        {
            Button btn = GetChildTransform(index).GetComponent<Button>();
            if (removeAllListeners)
                btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                if (mParentLua != null)
                {
                    mParentLua.CallLuaFunction(name);
                }
            });
        }
    }
}
