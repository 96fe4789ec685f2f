using System.Collections.Generic;

/// <summary>
/// Holds one subject for each game event and hands the observers to it.
/// </summary>
public class GameEventSystem : IGameSystem
{
    private Dictionary<ENUM_GameEvent, IGameEventSubject> m_GameEvents = new Dictionary<ENUM_GameEvent, IGameEventSubject>();

    public GameEventSystem(StoriaGame SG) : base(SG)
    {
        m_GameEvents.Add(ENUM_GameEvent.LevelUp, new LevelUpSubject());
    }

    public void RegisterObserver(ENUM_GameEvent emGameEvent, IGameEventObserver Observer)
    {
        IGameEventSubject Subject = m_GameEvents[emGameEvent];
        Subject.Attach(Observer);
        Observer.SetSubject(Subject);
    }

    public void NotifySubject(ENUM_GameEvent emGameEvent)
    {
        m_GameEvents[emGameEvent].Notify();
    }
}
