/*
 * Checks that SaveDataSystem's values survive a save and load through the stub engine's in-memory
 * PlayerPrefs. The constructor clears the store, starts a new game and keeps
 * SaveDataSystem._GameSaveData, whose fields the tests set directly; most tests then save or call
 * a setter and load again, so the assertions show what the store holds.
 */
using UnityEngine;
using Xunit;

public class SaveDataSystemTests
{
    GameSaveData m_Data;

    public SaveDataSystemTests()
    {
        Game.NewGame();
        m_Data = SaveDataSystem._GameSaveData;
    }

    [Fact]
    public void SaveThenLoad_GivesBackAllSections()
    {
        // HPExp and EloquenceExp are above the int range, so they show that long stats keep every
        // digit through a save; the struct copies taken below are the values the load must give
        // back.
        m_Data.m_BaseData = new BaseData { UserName = "阿明", Money = 1200, Gem = 5, Level = 4, LevelExp = 70, NowClerkNumber = 2, NowCustomersCount = 3, NowDecorationNumber = 2 };
        m_Data.m_PersonalData = new PersonalData { HP = 3, HPExp = 5000000000, Eloquence = 4, EloquenceExp = 6000000000, Apologize = 2, ApologizeExp = 9, PowerTraining = true, EloquenceTraining = true };
        // The clerk and decoration arrays are zero-based while the getters take one-based numbers,
        // so index 2 here is clerk 3 and decoration 3.
        m_Data.m_ClerksData[2].HasClerk = true;
        m_Data.m_ClerksData[2].ClerkLove = 650;
        m_Data.m_DecorationData[2].IsHasDecoration = true;
        BaseData baseData = m_Data.m_BaseData;
        PersonalData personalData = m_Data.m_PersonalData;

        SaveDataSystem.SaveALLData();
        m_Data.m_BaseData = new BaseData();
        m_Data.m_PersonalData = new PersonalData();
        m_Data.m_ClerksData[2] = new ClerksData();
        m_Data.m_DecorationData[2] = new DecorationData();
        SaveDataSystem.LoadALLData();

        Assert.Equal(baseData, m_Data.m_BaseData);
        Assert.Equal(personalData, m_Data.m_PersonalData);
        Assert.True(SaveDataSystem.GetClerkHas(3));
        Assert.Equal(650, SaveDataSystem.GetClerkLove(3));
        Assert.True(SaveDataSystem.GetIsHasDecoration(3));
    }

    [Fact]
    public void FreshStore_LoadsDefaults()
    {
        Assert.Equal("咖啡廳店長", m_Data.m_BaseData.UserName);
        Assert.Equal(1, SaveDataSystem.GetLevel());
        Assert.Equal(1, SaveDataSystem.GetNowClerkNumber());
        Assert.Equal(1, SaveDataSystem.GetNowDecorationNumber());
        Assert.True(SaveDataSystem.GetClerkHas(1));
        Assert.False(SaveDataSystem.GetClerkHas(2));
        Assert.True(SaveDataSystem.GetIsHasDecoration(1));
        Assert.False(SaveDataSystem.GetIsHasDecoration(2));
    }

    [Fact]
    public void StoredValuesBelowOne_AreRaisedToOne()
    {
        // Values below 1 written straight to the store are expected to load as 1.
        PlayerPrefs.SetInt("Level", 0);
        PlayerPrefs.SetInt("NowClerkNumber", -1);
        PlayerPrefs.SetInt("NowDecorationNumber", 0);
        PlayerPrefs.SetInt("HP", 0);
        PlayerPrefs.SetInt("Eloquence", -2);
        PlayerPrefs.SetInt("Apologize", 0);

        SaveDataSystem.LoadALLData();

        Assert.Equal(1, SaveDataSystem.GetLevel());
        Assert.Equal(1, SaveDataSystem.GetNowClerkNumber());
        Assert.Equal(1, SaveDataSystem.GetNowDecorationNumber());
        Assert.Equal(new[] { 1, 1, 1 }, new[] { m_Data.m_PersonalData.HP, m_Data.m_PersonalData.Eloquence, m_Data.m_PersonalData.Apologize });
    }

    [Fact]
    public void SetName_StoresTheName()
    {
        SaveDataSystem.SetName("阿明");
        SaveDataSystem.LoadALLData();

        Assert.Equal("阿明", m_Data.m_BaseData.UserName);
    }

    [Fact]
    public void SetReward_SavesMoneyExperienceAndLoveOfTodaysClerk()
    {
        // SetReward's love goes to the chosen clerk, so clerk 2 gets the 40 and clerk 1 keeps 0.
        SaveDataSystem.SetNowClerk(2);
        SaveDataSystem.SetReward(10, 50, 40);
        SaveDataSystem.LoadALLData();

        Assert.Equal(2, SaveDataSystem.GetNowClerkNumber());
        Assert.Equal(10, SaveDataSystem.GetMoney());
        Assert.Equal(50, m_Data.m_BaseData.LevelExp);
        Assert.Equal(40, SaveDataSystem.GetClerkLove(2));
        Assert.Equal(0, SaveDataSystem.GetClerkLove(1));
    }

    [Fact]
    public void SetReward_KeepsMoneyWithinRange()
    {
        // Money is held to 0..99999999: 99999990 + 50 stops at 99999999, and 30 - 100 stops at 0.
        m_Data.m_BaseData.Money = 99999990;
        SaveDataSystem.SetReward(50);
        Assert.Equal(99999999, SaveDataSystem.GetMoney());

        m_Data.m_BaseData.Money = 30;
        SaveDataSystem.SetReward(-100);
        Assert.Equal(0, SaveDataSystem.GetMoney());
    }

    [Fact]
    public void SetReward_AllZero_SavesNothing()
    {
        // With all three values zero nothing is saved, so loading again gives money 0 rather than
        // the 777 set in memory.
        m_Data.m_BaseData.Money = 777;

        SaveDataSystem.SetReward(0, 0, 0);
        SaveDataSystem.LoadALLData();

        Assert.Equal(0, SaveDataSystem.GetMoney());
    }

    [Fact]
    public void LevelProgress_FromTheLevelTable()
    {
        // Level 1 needs 100, so after 25 there are 75 left and the percent is 25 / 100 = 0.25;
        // level 10 is expected to need nothing and read as full.
        SaveDataSystem.SetReward(0, 25);

        Assert.Equal(75, SaveDataSystem.GetLevelExp(1));
        Assert.Equal(0.25f, SaveDataSystem.GetLevelPercent(1));

        m_Data.m_BaseData.Level = 10;
        Assert.Equal(0, SaveDataSystem.GetLevelExp(10));
        Assert.Equal(1.0f, SaveDataSystem.GetLevelPercent(10));
    }

    [Fact]
    public void NegativeExperience_NeverLowersTheLevel()
    {
        // 130 takes level 1 to 2 with 30 over; the -100 then stops at 0 instead of taking level 2
        // back.
        SaveDataSystem.SetReward(0, 130);
        SaveDataSystem.SetReward(0, -100);

        Assert.Equal(2, SaveDataSystem.GetLevel());
        Assert.Equal(0, m_Data.m_BaseData.LevelExp);
    }

    [Fact]
    public void SetClerkHasData_BuysTheClerkAndLogsIt()
    {
        string strOut = Game.Capture(() => SaveDataSystem.SetClerkHasData(3, true));
        SaveDataSystem.LoadALLData();

        Assert.True(SaveDataSystem.GetClerkHas(3));
        Assert.Contains("購買莉莉_Event", strOut);
    }

    /// <summary>
    /// Rows are clerk 2's love, the change and the expected love: a loss stops at a tier floor (650
    /// to 600, 150 to 100, 50 to 0), a gain stops at 1600, and a loss at 1600 is ignored; the
    /// LoveMAX event comes only when 1600 is newly reached.
    /// </summary>
    [Theory]
    [InlineData(650, -100, 600)]
    [InlineData(150, -100, 100)]
    [InlineData(50, -100, 0)]
    [InlineData(1550, 100, 1600)]
    [InlineData(1600, -100, 1600)]
    public void SetClerkData_KeepsLoveWithinItsTiers(int nLove, int nChange, int nExpected)
    {
        m_Data.m_ClerksData[1].ClerkLove = nLove;

        string strOut = Game.Capture(() => SaveDataSystem.SetClerkData(2, nChange));

        Assert.Equal(nExpected, SaveDataSystem.GetClerkLove(2));
        Assert.Equal(nLove != 1600 && nExpected == 1600, strOut.Contains("LoveMAX_阿翔_Event"));
    }

    [Fact]
    public void Decorations_OnlyAnOwnedOneCanBeChosen()
    {
        // An unowned decoration can't be chosen, so decoration 1 stays; once unlocked and owned,
        // decoration 2 is chosen and saved.
        SaveDataSystem.SetNowDecoration(2);
        Assert.Equal(1, SaveDataSystem.GetNowDecorationNumber());

        SaveDataSystem.SetDecorationData(2, true, true);
        SaveDataSystem.SetNowDecoration(2);
        SaveDataSystem.LoadALLData();

        Assert.True(SaveDataSystem.GetIsUnlockDecoration(2));
        Assert.True(SaveDataSystem.GetIsHasDecoration(2));
        Assert.Equal(2, SaveDataSystem.GetNowDecorationNumber());
    }

    [Fact]
    public void ResetPersonData_SavesStartingStats()
    {
        m_Data.m_PersonalData = new PersonalData { HP = 5, HPExp = 40, Eloquence = 3, EloquenceExp = 20, Apologize = 2, ApologizeExp = 7, PowerTraining = true, EloquenceTraining = true };
        SaveDataSystem.SaveALLData();

        m_Data.ResetPersonData();
        // Clearing memory before the load shows ResetPersonData saved starting stats of 1 with no
        // experience or training.
        m_Data.m_PersonalData = new PersonalData();
        SaveDataSystem.LoadALLData();

        Assert.Equal(new PersonalData { HP = 1, Eloquence = 1, Apologize = 1 }, m_Data.m_PersonalData);
    }
}
