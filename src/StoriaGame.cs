/*
 * Starts and drives the game's systems. Start loads the JSON tables and then the save before
 * anything else, since CustomerSystem.Initialize reads the saved level and the Customers table; it
 * then attaches the two LevelUp observers and initializes each system in list order. Update and
 * OnApplicationQuit pass the frame and the quit to every listed system, and NotifyGameEvent
 * forwards an event to its subject.
 */
using System.Collections.Generic;

/// <summary>
/// The game itself, which the engine starts: loads the data and the save, owns every
/// IGameSystem and passes game events on.
/// </summary>
public class StoriaGame : Singleton<StoriaGame>
{
    private GameEventSystem m_GameEventSystem;
    public CustomerSystem m_CustomerSystem;
    private TipUI m_TipUI;
    private List<IGameSystem> m_GameSystems = new List<IGameSystem>();

    public void Start()
    {
        JsonMgr.Instance.JsonDataLoad(new string[] { "Json/Level", "Json/Clerk", "Json/ClerkTalk", "Json/ClerkTalk1", "Json/ClerkTalk2", "Json/ClerkTalk3", "Json/Customers", "Json/BossCustomers", "Json/BossCustomersTalk", "Json/Reward" });
        SaveDataSystem.LoadALLData();

        m_GameEventSystem = new GameEventSystem(this);
        m_CustomerSystem = new CustomerSystem(this);
        m_TipUI = new TipUI();
        m_GameSystems = new List<IGameSystem> { m_GameEventSystem, m_CustomerSystem };

        m_GameEventSystem.RegisterObserver(ENUM_GameEvent.LevelUp, new LevelUpObserverCustomerSystem(m_CustomerSystem));
        m_GameEventSystem.RegisterObserver(ENUM_GameEvent.LevelUp, new LevelUpObserverTipUI(m_TipUI));

        foreach (IGameSystem GameSystem in m_GameSystems)
        {
            GameSystem.Initialize();
        }
    }

    public void Update()
    {
        foreach (IGameSystem GameSystem in m_GameSystems)
        {
            GameSystem.Update();
        }
    }

    void OnApplicationQuit()
    {
        foreach (IGameSystem GameSystem in m_GameSystems)
        {
            GameSystem.Release();
        }
    }

    /// <summary>
    /// Start must have run first, or the event system is still null.
    /// </summary>
    public void NotifyGameEvent(ENUM_GameEvent emGameEvent)
    {
        m_GameEventSystem.NotifySubject(emGameEvent);
    }
}
