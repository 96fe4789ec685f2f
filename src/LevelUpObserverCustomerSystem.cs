/// <summary>
/// Level-up observer: each time the subject notifies it, it refreshes the customer list through the
/// CustomerSystem it was given.
/// </summary>
public class LevelUpObserverCustomerSystem : IGameEventObserver
{
    private LevelUpSubject m_Subject;
    private CustomerSystem m_CustomerSystem;

    public LevelUpObserverCustomerSystem(CustomerSystem system)
    {
        m_CustomerSystem = system;
    }

    public override void SetSubject(IGameEventSubject Subject)
    {
        m_Subject = Subject as LevelUpSubject;
    }

    public override void Update()
    {
        m_CustomerSystem.UpdateCustomerList();
    }
}
