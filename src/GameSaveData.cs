/*
 * Holds the game's saved state in memory and copies it to and from Unity PlayerPrefs in four
 * groups: base profile, personal stats, clerks and decorations. Each Save method writes its group
 * under fixed string keys. The matching Load method reads the same keys back, falls back to
 * defaults on a first run, and raises values that must be at least 1. Clerk and decoration slots
 * add the zero-based slot index to the key, so a key renamed in one method must be renamed in its
 * partner or saved values stop loading.
 */
using UnityEngine;

public class GameSaveData
{
    //等級上限10
    public const int LEVEL_MAX = 10;
    //員工上限3
    public const int CLERKS_MAX = 3;
    //一般消費者用圖片個數
    public const int CustomerNumberMAX = 27;
    //老闆消費者用圖片個數
    public const int BossCustomerNumberMAX = 15;

    //好感度最大值
    public const int CLERK_LOVE_MAX = 1600;
    /// <summary>
    /// Love thresholds: SaveDataSystem.SetClerkData uses L1 and L2 as floors that a loss of love
    /// cannot cross once they are reached, and it stops changing love at the maximum.
    /// </summary>
    public const int CLERK_LOVE_L1 = 100;
    public const int CLERK_LOVE_L2 = 600;
    public const int CLERK_LOVE_L3 = 1600;
    //店面裝潢上限3
    public const int DECORATION_MAX = 3;

    //基本資料
    public BaseData m_BaseData;
    //個性資料
    public PersonalData m_PersonalData;
    //店員資料
    public ClerksData[] m_ClerksData = new ClerksData[CLERKS_MAX];
    //裝潢商城資料
    public DecorationData[] m_DecorationData = new DecorationData[DECORATION_MAX];


    public GameSaveData()
    {
    }

    //存取 基本資料
    public void SaveBaseData()
    {
        PlayerPrefs.SetString("UserName", m_BaseData.UserName);
        PlayerPrefs.SetInt("Money", m_BaseData.Money);
        PlayerPrefs.SetInt("Gem", m_BaseData.Gem);
        PlayerPrefs.SetInt("Level", m_BaseData.Level);
        PlayerPrefs.SetInt("LevelExp", m_BaseData.LevelExp);
        PlayerPrefs.SetInt("NowClerkNumber", m_BaseData.NowClerkNumber);
        // The count is stored under the key NowGuestsCount, not under its field name; LoadBaseData
        // reads the same key, so the two must change together.
        PlayerPrefs.SetInt("NowGuestsCount", m_BaseData.NowCustomersCount);
        PlayerPrefs.SetInt("NowDecorationNumber", m_BaseData.NowDecorationNumber);
    }
    //載入 基本資料
    public void LoadBaseData()
    {
        // Missing keys give the fixed default name and zero money and gems.
        m_BaseData.UserName = PlayerPrefs.GetString("UserName", "咖啡廳店長");
        m_BaseData.Money = PlayerPrefs.GetInt("Money", 0);
        m_BaseData.Gem = PlayerPrefs.GetInt("Gem", 0);
        m_BaseData.Level = PlayerPrefs.GetInt("Level", 1);
        if (m_BaseData.Level < 1)
        {
            m_BaseData.Level = 1;
        }
        m_BaseData.LevelExp = PlayerPrefs.GetInt("LevelExp", 0);
        m_BaseData.NowClerkNumber = PlayerPrefs.GetInt("NowClerkNumber", 1);
        // Level, clerk number and decoration number default to 1, and stored values below 1 are
        // raised to 1. Clerk and decoration numbers become array indexes by subtracting 1.
        if (m_BaseData.NowClerkNumber < 1)
        {
            m_BaseData.NowClerkNumber = 1;
        }
        m_BaseData.NowCustomersCount = PlayerPrefs.GetInt("NowGuestsCount", 0);
        m_BaseData.NowDecorationNumber = PlayerPrefs.GetInt("NowDecorationNumber", 1);
        if (m_BaseData.NowDecorationNumber < 1)
        {
            m_BaseData.NowDecorationNumber = 1;
        }
    }
    //存取 個性資料
    public void SavePersonalData()
    {
        PlayerPrefs.SetInt("HP", m_PersonalData.HP);
        // PlayerPrefs has no long setter, so the 64-bit experience values are stored as decimal
        // strings and parsed back with Convert.ToInt64 in LoadPersonalData.
        PlayerPrefs.SetString("HPExp", m_PersonalData.HPExp.ToString());
        PlayerPrefs.SetInt("Eloquence", m_PersonalData.Eloquence);
        PlayerPrefs.SetString("EloquenceExp", m_PersonalData.EloquenceExp.ToString());
        PlayerPrefs.SetInt("Apologize", m_PersonalData.Apologize);
        PlayerPrefs.SetInt("ApologizeExp",m_PersonalData.ApologizeExp);
        PlayerPrefs.SetInt("PowerTraining", m_PersonalData.PowerTraining?1:0);
        PlayerPrefs.SetInt("EloquenceTraining", m_PersonalData.EloquenceTraining?1:0);
    }
    //載入 個性資料
    public void LoadPersonalData()
    {
        m_PersonalData.HP = PlayerPrefs.GetInt("HP", 1);
        // A stored string that is not a valid integer makes Convert.ToInt64 throw, which ends the
        // rest of this load.
        m_PersonalData.HPExp = System.Convert.ToInt64(PlayerPrefs.GetString("HPExp", "0"));
        m_PersonalData.Eloquence = PlayerPrefs.GetInt("Eloquence", 1);
        m_PersonalData.EloquenceExp = System.Convert.ToInt64(PlayerPrefs.GetString("EloquenceExp", "0"));
        m_PersonalData.Apologize = PlayerPrefs.GetInt("Apologize", 1);
        m_PersonalData.ApologizeExp = PlayerPrefs.GetInt("ApologizeExp", 0);
        // Booleans are stored as 1 or 0, and here any non-zero value reads as true.
        m_PersonalData.EloquenceTraining = (PlayerPrefs.GetInt("EloquenceTraining", 0)==0?false:true);
        m_PersonalData.PowerTraining = (PlayerPrefs.GetInt("PowerTraining", 0)==0?false:true);

        // Stats below 1, such as a saved 0 or a negative value, are raised to 1.
        m_PersonalData.HP = m_PersonalData.HP > 1 ? m_PersonalData.HP : 1;
        m_PersonalData.Eloquence = m_PersonalData.Eloquence > 1 ? m_PersonalData.Eloquence : 1;
        m_PersonalData.Apologize = m_PersonalData.Apologize > 1 ? m_PersonalData.Apologize : 1;
    }
    //存取 店員資料
    public void SaveClerkData()
    {
        for( int i = 0; i < CLERKS_MAX;i++)
        {
            SaveClerkSingleData(i);
        }
    }
    /// <summary>
    /// Writes one clerk slot. i is zero-based, so clerk number 1 uses keys ending in 0, such as
    /// Clerk_ClerkLove0.
    /// </summary>
    public void SaveClerkSingleData(int i)
    {
        int nTempHasClerk = m_ClerksData[i].HasClerk ? 1 : 0;
        PlayerPrefs.SetInt("Clerk_HasClerk" + i, nTempHasClerk);
        PlayerPrefs.SetInt("Clerk_ClerkLove" + i, m_ClerksData[i].ClerkLove);
    }
    //載入 店員資料
    public void LoadClerkData()
    {
        for (int i = 0; i < CLERKS_MAX; i++)
        {
            m_ClerksData[i].ClerkNumber = i;
            // Only a stored 1 counts as owned; the default 0, or any other value, reads as not
            // owned.
            m_ClerksData[i].HasClerk = (PlayerPrefs.GetInt("Clerk_HasClerk" + i, 0) == 1? true : false);
            m_ClerksData[i].ClerkLove = PlayerPrefs.GetInt("Clerk_ClerkLove" + i, 0);
        }
        // Slot 0 is always owned after loading, so a new save owns clerk number 1, which matches
        // the default NowClerkNumber of 1.
        if (!m_ClerksData[0].HasClerk)
        {
            m_ClerksData[0].HasClerk = true;
        }
    }
    //存取 裝潢資料
    public void SaveDecorationData()
    {
        for (int i = 0; i < DECORATION_MAX; i++)
        {
            SaveDecorationSingleData(i);
        }
    }
    public void SaveDecorationSingleData(int i)
    {
        int nTemp;
        nTemp = m_DecorationData[i].IsUnlockDecoration ? 1 : 0;
        PlayerPrefs.SetInt("Decoration_IsUnlockDecoration" + i, nTemp);

        nTemp = m_DecorationData[i].IsHasDecoration ? 1 : 0;
        PlayerPrefs.SetInt("Decoration_IsHasDecoration" + i, nTemp);
    }
    //載入 裝潢資料
    public void LoadDecorationData()
    {
        for (int i = 0; i < DECORATION_MAX; i++)
        {
            // Slot 0 is forced to unlocked and owned whatever is stored, which matches the default
            // NowDecorationNumber of 1; the other slots read their owned flag from storage.
            if( i == 0)
            {
                m_DecorationData[i].IsUnlockDecoration = true;
                m_DecorationData[i].IsHasDecoration = true;
            }
            else
            {
                m_DecorationData[i].IsUnlockDecoration = true;
                m_DecorationData[i].IsHasDecoration = (PlayerPrefs.GetInt("Decoration_IsHasDecoration" + i, 0) == 1? true : false);
            }
        }
    }

    #region ForTest
    /// <summary>
    /// Resets every personal stat to its starting value and writes the group straight to
    /// PlayerPrefs.
    /// </summary>
    public void ResetPersonData()
    {
        m_PersonalData.Apologize = 1;
        m_PersonalData.ApologizeExp = 0;
        m_PersonalData.Eloquence = 1;
        m_PersonalData.EloquenceExp = 0;
        m_PersonalData.EloquenceTraining = false;
        m_PersonalData.HP = 1;
        m_PersonalData.HPExp = 0;
        m_PersonalData.PowerTraining = false;
        SavePersonalData();
    }
    #endregion
}
