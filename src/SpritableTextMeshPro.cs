/// <summary>
/// Adds no members to TextMeshPro, so it behaves exactly like its base.
/// </summary>
public class SpritableTextMeshPro : TMPro.TextMeshPro
{
}
