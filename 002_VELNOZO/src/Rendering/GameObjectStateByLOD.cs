/*
 * Shows or hides a set of GameObjects by LOD level: they are active only when the level reaches or
 * passes the view's limit, the preview limit in preview and the scene-view limit otherwise.
 */
using UnityEngine;
namespace Rendering
{
    public class GameObjectStateByLOD : LODBase
    {
        public GameObject[] gameObjects;
         protected override void _SetLOD(int LODLevel)
            {
                if (!CanDoLOD(LODLevel))
                {
                    return;
                }
                int maxLOD = m_maxSceneViewLOD;
                if (m_isPreview)
                {
                    maxLOD = m_maxPreviewLOD;
                }
                bool isActive = false;
                // Example: with maxLOD 2, level 1 hides the objects, while level 2 or 3 shows
                // them.
                if (LODLevel >= maxLOD)
                {
                    // 代表lod比设定的还差
                    isActive = true;
                }
                if (gameObjects != null)
                {
                    for (int i = 0; i < gameObjects.Length; ++i)
                    {
                        if (gameObjects[i] != null)
                            gameObjects[i].SetActive(isActive);
                    }
                }
                // The level is recorded only after CanDoLOD allows the change.
                m_currentLOD = LODLevel;
            }
        /// <summary>
        /// The empty override means the base OnDisable logic does not run for this component.
        /// </summary>
        protected override void OnDisable()
    {
    }
}
}
