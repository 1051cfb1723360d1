namespace FightState
{
    /// <summary>
    /// Kind of a block in the generated state config, written first as in {kind,{...}}. The same
    /// reader takes EntryNode's blocks, whose kinds are FightNodeTypo.Sequence (3) and Parallel
    /// (4), so a UNIT (a chain run in order) and a PARALLEL block carry those numbers.
    /// </summary>
    public enum STEP_TYPE
    {
        UNIT = 3,
        PARALLEL = 4,
    }
}
