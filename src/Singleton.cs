using UnityEngine;

/// <summary>
/// The one instance of a MonoBehaviour, made on first use on a new GameObject.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T m_Instance = null;
    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new GameObject().AddComponent<T>();
            }
            return m_Instance;
        }
    }
}
