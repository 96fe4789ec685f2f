using System.Collections.Generic;

/// <summary>
/// One game event; Notify calls Update on each attached observer.
/// </summary>
public abstract class IGameEventSubject
{
    private List<IGameEventObserver> m_Observers = new List<IGameEventObserver>();

    public void Attach(IGameEventObserver Observer)
    {
        m_Observers.Add(Observer);
    }

    public void Notify()
    {
        foreach (IGameEventObserver Observer in m_Observers)
        {
            Observer.Update();
        }
    }
}
