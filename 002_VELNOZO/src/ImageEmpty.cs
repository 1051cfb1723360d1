using UnityEngine.UI;

/// <summary>
/// Raycast target that draws nothing: the mesh is always emptied and geometry or material updates
/// are suppressed.
/// </summary>
public class ImageEmpty : Image
{
    protected ImageEmpty() {
        useLegacyMeshGeneration = false;
    }
    
    // We don't want to render anything anywhere so just return.
    protected override void UpdateGeometry() { }
    
    public override void SetMaterialDirty() { }
    
    public override void SetVerticesDirty() { }
    
    protected override void OnPopulateMesh(VertexHelper toFill) {
        toFill.Clear();
    }
}
