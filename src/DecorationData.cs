/// <summary>
/// One decoration's state, saved by GameSaveData.SaveDecorationSingleData.
/// </summary>
public struct DecorationData
{
    public bool IsUnlockDecoration;
    public bool IsHasDecoration;
}
