/// <summary>
/// Entry to the factories that make the game's assets.
/// </summary>
public static class GameFactory
{
    public static readonly AssetFactory _AssetFactory = new AssetFactory();
}
