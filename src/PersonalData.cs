/// <summary>
/// The player's stats, saved by GameSaveData.SavePersonalData.
/// </summary>
public struct PersonalData
{
    public int HP;
    public long HPExp;
    public int Eloquence;
    public long EloquenceExp;
    public int Apologize;
    public int ApologizeExp;
    public bool PowerTraining;
    public bool EloquenceTraining;
}
