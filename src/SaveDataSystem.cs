/*
 * Static entry point to the saved game state. It reaches everything through a lazily created
 * GameSaveData, and most setters write the changed group back to PlayerPrefs at once. Clerk and
 * decoration numbers are 1-based and become array indexes by subtracting 1. SetReward applies
 * level results: it clamps money, sends experience to CheckLevelUp, which may notify level-up
 * observers and log analytics, and adds love to the clerk on duty.
 */
using UnityEngine;

public static class SaveDataSystem
{
    static GameSaveData m_GameSaveData = null;
    public static GameSaveData _GameSaveData
    {
        get
        {
            // First access also loads the training settings asset, so m_TrainingDataSetting stays
            // null until something touches _GameSaveData.
            if (m_GameSaveData == null)
            {
                m_GameSaveData = new GameSaveData();
                m_TrainingDataSetting = GameFactory._AssetFactory._ResourceFactory.LoadAsset<TrainingDataSetting>("Settings/TrainingSetting");
            }
            return m_GameSaveData;
        }
    }

    public static TrainingDataSetting m_TrainingDataSetting;

    public static void SaveALLData()
    {
        _GameSaveData.SaveBaseData();
        _GameSaveData.SavePersonalData();
        _GameSaveData.SaveClerkData();
        _GameSaveData.SaveDecorationData();
    }

    public static void LoadALLData()
    {
        _GameSaveData.LoadBaseData();
        _GameSaveData.LoadPersonalData();
        _GameSaveData.LoadClerkData();
        _GameSaveData.LoadDecorationData();
    }

    //設定 使用者名稱
    public static void SetName(string sname)
    {
        _GameSaveData.m_BaseData.UserName = sname;
        _GameSaveData.SaveBaseData();
    }
    //設定 由關卡獲得的獎勵
    public static void SetReward(int imoney = 0, int iexp = 0, int ilove = 0)
    {
        // A reward of all zeros returns without saving anything.
        if (imoney == 0 && iexp == 0 && ilove == 0)
        { return; }

        int nTemp = _GameSaveData.m_BaseData.Money + imoney;

        // Money stays within 0 to 99999999. For example, 500 plus a reward of -800 gives -300,
        // which is stored as 0.
        if (nTemp > 0)
        {
            if (nTemp < 99999999)
            {
                _GameSaveData.m_BaseData.Money = nTemp;
            }
            else
            {
                _GameSaveData.m_BaseData.Money = 99999999;
            }
        }
        else
        {
            _GameSaveData.m_BaseData.Money = 0;
        }

        if (iexp != 0)
        {
            CheckLevelUp(iexp);
        }

        if (ilove != 0)
        {
            //當日店員好感 + 和 -
            SetClerkData(GetNowClerkNumber(), ilove);
        }

        // Level and experience are part of base data and are saved here; clerk love is saved
        // inside SetClerkData.
        _GameSaveData.SaveBaseData();
    }

    public static void CheckLevelUp(int iexp = 0)
    {
        // At the maximum level, experience is neither added nor stored, and CheckLevelUp itself
        // saves nothing.
        if (GetLevel() >= GameSaveData.LEVEL_MAX)
        {
            return;
        }

        int nLv = _GameSaveData.m_BaseData.Level;
        int nExp = _GameSaveData.m_BaseData.LevelExp + iexp;
        int nCheckExp = JsonMgr.Instance.GetJSON("Level", nLv)["Exp"].AsInt;

        bool bisLvUp = false;

        if (iexp > 0)
        {
            // Each pass spends the Level table threshold for the current level. With a threshold
            // of 200 at level 2, holding 80 and gaining 150 gives 230; that becomes 30 at level 3,
            // and the loop then checks the threshold for level 3.
            while (nExp >= nCheckExp && nLv < GameSaveData.LEVEL_MAX)
            {
                nExp -= nCheckExp;
                nLv++;
                nCheckExp = JsonMgr.Instance.GetJSON("Level", nLv)["Exp"].AsInt;

                if (!bisLvUp)
                {
                    bisLvUp = true;
                }
            }
        }

        // Negative experience skips the loop; it can drain experience to 0 but never lowers the
        // level.
        if (nExp < 0)
        {
            nExp = 0;
        }

        _GameSaveData.m_BaseData.Level = nLv;
        _GameSaveData.m_BaseData.LevelExp = nExp;

        if (bisLvUp)
        {
            // Level and experience are already written, so observers see the new level. The event
            // fires once however many levels were gained, and the analytics switch sees only the
            // final level.
            StoriaGame.Instance.NotifyGameEvent(ENUM_GameEvent.LevelUp);
            //到達各等級統計
            switch (GetLevel())
            {
                case 3:
                    GoogleAnalyticsV4.getInstance().LogEvent("等級上升", "到達等級3_Event", "User to Level 3", 1);
                    break;
                case 5:
                    GoogleAnalyticsV4.getInstance().LogEvent("等級上升", "到達等級5_Event", "User to Level 5", 1);
                    break;
                case 7:
                    GoogleAnalyticsV4.getInstance().LogEvent("等級上升", "到達等級7_Event", "User to Level 7", 1);
                    break;
                case 10:
                    GoogleAnalyticsV4.getInstance().LogEvent("等級上升", "到達等級10_Event", "User to Level 10", 1);
                    break;
            }
        }
    }

    //設定 當日店員
    public static void SetNowClerk(int iNumber)
    {
        _GameSaveData.m_BaseData.NowClerkNumber = iNumber;
        _GameSaveData.SaveBaseData();
    }

    //設定 店員擁有數據
    public static void SetClerkHasData(int iNumber, bool bHas)
    {
        // Clerk numbers are 1-based, so clerk 1 is slot 0. A purchase analytics event named after
        // the clerk is logged after saving.
        int nIndex = iNumber - 1;

        _GameSaveData.m_ClerksData[nIndex].HasClerk = bHas;
        _GameSaveData.SaveClerkSingleData(nIndex);

        //購買店員統計
        string strTemp = "購買" + JsonMgr.Instance.GetJsonClerkName(iNumber)+ "_Event";
        GoogleAnalyticsV4.getInstance().LogEvent("購買店員", strTemp, "User Buy " + JsonMgr.Instance.GetJsonClerkName(iNumber), 1);
    }
    //設定 店員好感度
    public static void SetClerkData(int iNumber,int iLove)
    {
        int nIndex = iNumber - 1;

        int nOldLove = _GameSaveData.m_ClerksData[nIndex].ClerkLove;
        int nNewLove = _GameSaveData.m_ClerksData[nIndex].ClerkLove + iLove;

        // Love at the maximum is locked: neither gains nor losses change it.
        if (nOldLove == GameSaveData.CLERK_LOVE_MAX)
        {
            return;
        }

        // Losses cannot push love below a threshold already reached. From 650, a loss of 100 gives
        // 550, which is raised to 600; from 120, a loss of 50 stops at 100; from 80, a loss of 100
        // gives -20, which is clamped to 0 below.
        if (iLove < 0)
        {
            if (nOldLove == GameSaveData.CLERK_LOVE_MAX)
            {
                nNewLove = GameSaveData.CLERK_LOVE_MAX;
            }
            else
                if (nOldLove >= GameSaveData.CLERK_LOVE_L2)
                {
                    if (nNewLove < GameSaveData.CLERK_LOVE_L2)
                    {
                        nNewLove = GameSaveData.CLERK_LOVE_L2;
                    }
                }
                else
                    if (nOldLove >= GameSaveData.CLERK_LOVE_L1 && nNewLove < GameSaveData.CLERK_LOVE_L1)
                    {
                        nNewLove = GameSaveData.CLERK_LOVE_L1;
                    }
        }

        // Gains are capped at CLERK_LOVE_MAX. Because the maximum locks the value, the analytics
        // event below fires only on the update that reaches it.
        _GameSaveData.m_ClerksData[nIndex].ClerkLove = Mathf.Clamp(nNewLove, 0, GameSaveData.CLERK_LOVE_MAX);

        //店員好感度上限統計
        if (_GameSaveData.m_ClerksData[nIndex].ClerkLove == GameSaveData.CLERK_LOVE_MAX)
        {
            string strTemp = "LoveMAX_" + JsonMgr.Instance.GetJsonClerkName(iNumber) + "_Event";
            GoogleAnalyticsV4.getInstance().LogEvent("店員好感度MAX", strTemp, JsonMgr.Instance.GetJsonClerkName(iNumber) + "好感全滿", 1);
        }
        _GameSaveData.SaveClerkSingleData(nIndex);
    }
    //取 等級
    public static int GetLevel()
    {
        return _GameSaveData.m_BaseData.Level;
    }
    /// <summary>
    /// Returns the experience still needed at iLevel, the threshold minus current experience; for
    /// example, 200 - 30 = 170. At the maximum level it returns 0.
    /// </summary>
    public static int GetLevelExp(int iLevel)
    {
        int nTemp = 0;

        if (GetLevel() < GameSaveData.LEVEL_MAX)
        {
            nTemp = JsonMgr.Instance.GetJSON("Level", iLevel)["Exp"].AsInt;
            nTemp -= _GameSaveData.m_BaseData.LevelExp;
        }

        return nTemp;
    }
    /// <summary>
    /// Fraction of the iLevel threshold already earned; for example, 30 / 200 = 0.15. At the
    /// maximum level it reports 1.
    /// </summary>
    public static float GetLevelPercent(int iLevel)
    {
        float fTemp = 1.0f;

        if (GetLevel() < GameSaveData.LEVEL_MAX)
        {
            fTemp = _GameSaveData.m_BaseData.LevelExp / JsonMgr.Instance.GetJSON("Level", iLevel)["Exp"].AsFloat;
        }

        return fTemp;
    }
    //取 錢錢
    public static int GetMoney()
    {
        return _GameSaveData.m_BaseData.Money;
    }
    //取 當日店員
    public static int GetNowClerkNumber()
    {
        return _GameSaveData.m_BaseData.NowClerkNumber;
    }
    //取 店員好感
    public static int GetClerkLove(int iClerkNumber)
    {
        int nIndex = iClerkNumber - 1;
        return _GameSaveData.m_ClerksData[nIndex].ClerkLove;
    }
    //取 店員擁有數據
    public static bool GetClerkHas(int iClerkNumber)
    {
        int nIndex = iClerkNumber - 1;
        return _GameSaveData.m_ClerksData[nIndex].HasClerk;
    }

    //設定 當前裝潢
    public static void SetNowDecoration(int iNumber)
    {
        // Only an owned decoration can be selected; otherwise the call changes and saves nothing.
        if( _GameSaveData.m_DecorationData[iNumber - 1].IsHasDecoration)
        {
            _GameSaveData.m_BaseData.NowDecorationNumber = iNumber;
            _GameSaveData.SaveBaseData();
        }
    }
    //設定 裝潢擁有數
    public static void SetDecorationData(int iNumber, bool isUnlock, bool isHave)
    {
        int nIndex = iNumber - 1;
        _GameSaveData.m_DecorationData[nIndex].IsUnlockDecoration = isUnlock;
        _GameSaveData.m_DecorationData[nIndex].IsHasDecoration = isHave;
        _GameSaveData.SaveDecorationSingleData(nIndex);
    }

    //取 當前裝潢
    public static int GetNowDecorationNumber()
    {
        return _GameSaveData.m_BaseData.NowDecorationNumber;
    }
    //取 裝潢是否可用
    public static bool GetIsUnlockDecoration(int iNumber)
    {
        int nIndex = iNumber - 1;
        return _GameSaveData.m_DecorationData[nIndex].IsUnlockDecoration;
    }
    //取 裝潢是否已擁有
    public static bool GetIsHasDecoration(int iNumber)
    {
        int nIndex = iNumber - 1;
        return _GameSaveData.m_DecorationData[nIndex].IsHasDecoration;
    }
}
