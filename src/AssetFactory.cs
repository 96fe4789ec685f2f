/// <summary>
/// Holds the ResourceFactory used to load assets from Resources by path.
/// </summary>
public class AssetFactory
{
    public readonly ResourceFactory _ResourceFactory = new ResourceFactory();
}
