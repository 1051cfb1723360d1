/// <summary>
/// Lets a type supply a read-only editor icon path string.
/// </summary>
public interface IFHierarchyIcon
{
    string EditorIconPath { get; }
}
