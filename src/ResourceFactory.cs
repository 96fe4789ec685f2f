using UnityEngine;

/// <summary>
/// Loads assets from Resources by path, without extension.
/// </summary>
public class ResourceFactory
{
    public Texture2D LoadTexture2D(string strPath)
    {
        return Resources.Load<Texture2D>(strPath);
    }

    public T LoadAsset<T>(string strPath) where T : Object
    {
        return Resources.Load<T>(strPath);
    }
}
