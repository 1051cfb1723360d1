using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides or shows all direct children of root and can later put back each child's earlier
/// activeSelf.
/// </summary>
public class GameObjectChildActiveController
{
    GameObject root;
    Dictionary<string, bool> childActive = new Dictionary<string, bool>();
    public GameObjectChildActiveController(GameObject go)
    {
        root = go;
    }
    struct GameObjectActive
    {
        public string name;
        public bool active;
    }
    public void ActiveChild(bool active)
    {
        int count = root.transform.childCount;
        
        // Each call overwrites the saved state, so calling it twice before a restore loses the
        // original visibility.
        childActive.Clear();
        if (count > 0)
        {
            for (int i = 0; i < count; ++i)
            {
                Transform child = root.transform.GetChild(i);
                // Children are keyed by name, so Add throws on two children with the same name.
                childActive.Add(child.gameObject.name, child.gameObject.activeSelf);
                child.gameObject.SetActive(active);
            }
        }
    }

    public void RestoreChild()
    {
        foreach (var go in childActive)
        {
            // Children are found again by name, so renamed or removed children cannot be restored.
            root.transform.Find(go.Key).gameObject.SetActive(go.Value);
        }
    }
}
