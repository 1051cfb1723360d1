/*
 * Spawns reward slot objects under the SlotItems parent, one per call: a generic item, a currency
 * item or an experience item. Each Add method instantiates its prefab, parents it to SlotItems,
 * activates it and applies the given X and Y scale with Z fixed at 1. It then returns the new
 * object for the caller to fill in. The itemId and count arguments are not read here, and neither
 * are lineCount and space.
 */
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    public class VELNOZOSlotItemPannel: MonoBehaviour
    {
       public GameObject prefab;
       public GameObject prefab_Money;
       public GameObject prefab_Gold;
       public GameObject prefab_Exp;
       public int lineCount;
        public float space;
        public GameObject SlotItems;

       public GameObject AddItem(int itemId,float scalX,float scalY)
        {
            if (prefab == null)
            {
                return null;
            }
            GameObject o = GameObject.Instantiate<GameObject>(prefab);
            // SetParent with one argument keeps the world transform, so localScale is assigned
            // after parenting to make the requested scale final.
            o.transform.SetParent(SlotItems.transform);
            o.gameObject.SetActive(true);
            o.transform.localScale = new Vector3(scalX, scalY, 1);
            return o;
        }
        /// <summary> 1，元宝 其他，金币</summary>
        public GameObject AddItemMoney(int count ,int type, float scalX, float scalY)
        {
            if (prefab == null)
            {
                return null;
            }
            GameObject o = null;
            // Type 1 selects prefab_Money; any other value selects prefab_Gold.
            if (type == 1)
            {
                o = GameObject.Instantiate<GameObject>(prefab_Money);
            }else{
                o = GameObject.Instantiate<GameObject>(prefab_Gold);
            }
            o.transform.SetParent(SlotItems.transform);
            o.gameObject.SetActive(true);
            o.transform.localScale = new Vector3(scalX, scalY, 1);
            return o;
        }
        public GameObject AddItemExp(int count, float scalX, float scalY)
        {
            if (prefab == null)
            {
                return null;
            }
            GameObject o = GameObject.Instantiate<GameObject>(prefab_Exp);
            o.transform.SetParent(SlotItems.transform);
            o.gameObject.SetActive(true);
            o.transform.localScale = new Vector3(scalX, scalY, 1);
            return o;
        }
    }
}
