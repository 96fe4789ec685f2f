using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tip pop-up: a hidden panel with one text, shown with the text it is given.
/// </summary>
public class TipUI
{
    private GameObject m_TipUI;
    private Text m_TipText;

    public TipUI()
    {
        m_TipUI = new GameObject();
        m_TipText = m_TipUI.AddComponent<Text>();
        m_TipUI.SetActive(false);
    }

    public void ShowTipUI(string strTip, int nType)
    {
        m_TipText.text = strTip;
        m_TipUI.SetActive(true);
    }
}
