/// <summary>
/// Lists three prefab kinds; values start at one, so zero names none.
/// </summary>
public enum AnimPrefabType
{
    UI = 1,
    Sprite,
    Spine,
}
