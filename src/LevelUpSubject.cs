/// <summary>
/// The subject of ENUM_GameEvent.LevelUp.
/// </summary>
public class LevelUpSubject : IGameEventSubject
{
}
