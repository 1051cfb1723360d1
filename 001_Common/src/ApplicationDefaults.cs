/*
 * Component deriving from SharedSingletonBehaviour that holds one Inspector-assigned sprite,
 * SpriteNULL.
 */
using UnityEngine;
using Common;

public class ApplicationDefaults : SharedSingletonBehaviour<ApplicationDefaults>
{
    [SerializeField]
    public Sprite SpriteNULL;
}
