/// <summary>
/// Base for game systems: holds the owning StoriaGame and offers empty lifecycle hooks to override.
/// </summary>
public abstract class IGameSystem  {

    protected StoriaGame m_SG;

    public IGameSystem(StoriaGame SG)
    {
        m_SG = SG;
    }

    public virtual void Initialize()
	{
	}
	public virtual void Release()
	{
	}
	public virtual void Update()
	{
	}
}
