/// <summary>
/// Names the game events; GameEventSystem keeps a subject for LevelUp, the only one.
/// </summary>
public enum ENUM_GameEvent
{
    LevelUp,
}
