/// <summary>
/// One clerk's state, saved by GameSaveData.SaveClerkSingleData.
/// </summary>
public struct ClerksData
{
    public int ClerkNumber;
    public bool HasClerk;
    public int ClerkLove;
}
