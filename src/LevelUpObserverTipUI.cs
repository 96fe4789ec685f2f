/// <summary>
/// Level-up observer that puts the current level into a rich-text tip shown by TipUI. The level is
/// read when notified, after SaveDataSystem has already stored it.
/// </summary>
public class LevelUpObserverTipUI : IGameEventObserver
{
    private LevelUpSubject m_Subject;
    private TipUI m_TipUI;

    public LevelUpObserverTipUI(TipUI UI)
    {
        m_TipUI = UI;
    }

    public override void SetSubject(IGameEventSubject Subject)
    {
        m_Subject = Subject as LevelUpSubject;
    }

    public override void Update()
    {
        string strTip = "評價提升到<color=red>Lv." + SaveDataSystem.GetLevel().ToString() + "</color>\n解鎖新圖鑑！";

        m_TipUI.ShowTipUI(strTip, 0);
    }
}
