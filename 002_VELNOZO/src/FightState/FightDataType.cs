namespace FightState
{
    /// <summary>
    /// How FightDataAttribute writes a node field into the generated Lua: Base as its text, Bool
    /// as true/false, Str quoted, Enum as its number, Vec3/Col4 as 3/4 bare numbers, LstInt and
    /// LstVec3 as one table.
    /// </summary>
    public enum FightDataType
    {
        Base,
        Bool,
        Str,
        Enum,
        Vec3,
        Col4,
        LstInt,
        LstVec3,
    }
}
