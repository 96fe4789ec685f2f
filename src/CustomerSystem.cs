using System.Collections.Generic;

/// <summary>
/// Keeps the ids (rows of the Customers table) of the customers who come at the player's level;
/// each row's Level is the level from which that customer comes.
/// </summary>
public class CustomerSystem : IGameSystem
{
    public List<int> m_CustomerList = new List<int>();

    public CustomerSystem(StoriaGame SG) : base(SG)
    {
    }

    public override void Initialize()
    {
        UpdateCustomerList();
    }

    public void UpdateCustomerList()
    {
        m_CustomerList.Clear();

        int nLevel = SaveDataSystem.GetLevel();
        int nCount = JsonMgr.Instance.GetJSONCount("Customers");

        for (int i = 1; i <= nCount; i++)
        {
            if (JsonMgr.Instance.GetJSON("Customers", i)["Level"].AsInt <= nLevel)
            {
                m_CustomerList.Add(i);
            }
        }
    }
}
