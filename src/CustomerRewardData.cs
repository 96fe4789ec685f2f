/// <summary>
/// What a customer or a boss gives, as JsonMgr reads it from the tables.
/// </summary>
public struct CustomerRewardData
{
    public int Money;
    public int Exp;
    public int Love;
}
