/*
 * Sets every direct child of a root object active or inactive in one call, and records each
 * child's previous activeSelf so that RestoreChild can put it back. Each ActiveChild call replaces
 * the saved states.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameObjectChildActiveController
{
    GameObject root;
    Dictionary<Transform, bool> childActive = new Dictionary<Transform, bool>();
    public GameObjectChildActiveController(GameObject go)
    {
        root = go;
    }
    struct GameObjectActive
    {
        public string name;
        public bool active;
    }
    /// <summary>
    /// Clears the old snapshot first. Called twice in a row, RestoreChild then returns the children
    /// to the first call's value, not to their original state.
    /// </summary>
    public void ActiveChild(bool active)
    {
        int count = root.transform.childCount;
        
        childActive.Clear();
        if (count > 0)
        {
            for (int i = 0; i < count; ++i)
            {
                Transform child = root.transform.GetChild(i);
                // Children are keyed by their transform, so children sharing a name are each saved.
                childActive.Add(child, child.gameObject.activeSelf);
                child.gameObject.SetActive(active);
            }
        }
    }

    /// <summary>
    /// Children added after ActiveChild are not in the snapshot and keep their current state.
    /// </summary>
    public void RestoreChild()
    {
        foreach (var go in childActive)
        {
            // Removed children cannot be restored.
            go.Key.gameObject.SetActive(go.Value);
        }
    }
}
