/// <summary>
/// The player's base progress, saved by GameSaveData.SaveBaseData.
/// </summary>
public struct BaseData
{
    public string UserName;
    public int Money;
    public int Gem;
    public int Level;
    public int LevelExp;
    public int NowClerkNumber;
    public int NowCustomersCount;
    public int NowDecorationNumber;
}
