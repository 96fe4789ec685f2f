/// <summary>
/// Receives the notifications of the subject it is attached to.
/// </summary>
public abstract class IGameEventObserver
{
    public abstract void SetSubject(IGameEventSubject Subject);
    public abstract void Update();
}
