/// <summary>
/// Plain data holder: an integer rectangle plus offsets and an advance, all public fields
/// defaulting to zero.
/// </summary>
public class SpriteFontVector
{
	public int x;

	public int y;

	public int width;

	public int height;

	public int xOffset;

	public int yOffset;

	public int xAdvance;
}
