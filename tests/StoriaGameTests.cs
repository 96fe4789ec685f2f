/*
 * Runs the game as the engine would and checks Start, Update and leveling up across the tables,
 * the save and the customer list; the tip and analytics events are read from the console, where
 * the stubs write them.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StoriaGameTests
{
    [Fact]
    public void Start_LoadsTablesSaveAndLevelOneCustomers()
    {
        PlayerPrefs.DeleteAll();
        // Money placed in the store before Start shows the save was loaded; at level 1 only
        // customers 1 and 2 are expected.
        PlayerPrefs.SetInt("Money", 250);

        StoriaGame.Instance.Start();
        StoriaGame.Instance.Update();

        Assert.Equal(250, SaveDataSystem.GetMoney());
        Assert.Equal(10, JsonMgr.Instance.GetJSONCount("Level"));
        Assert.NotNull(SaveDataSystem.m_TrainingDataSetting);
        Assert.Equal(new[] { 1, 2 }, StoriaGame.Instance.m_CustomerSystem.m_CustomerList);
    }

    [Fact]
    public void LevelUp_AcrossLevels_NotifiesOnceWithNewCustomersAndTip()
    {
        Game.NewGame();

        // Level 1 needs 100 and level 2 needs 200: 350 reaches level 3 with 50 left.
        string strOut = Game.Capture(() => SaveDataSystem.SetReward(0, 350, 0));

        Assert.Equal(3, SaveDataSystem.GetLevel());
        Assert.Equal(50, SaveDataSystem._GameSaveData.m_BaseData.LevelExp);
        Assert.Single(Regex.Matches(strOut, "評價提升到"));
        Assert.Contains("評價提升到<color=red>Lv.3</color>\n解鎖新圖鑑！", strOut.Replace("\r\n", "\n"));
        Assert.Contains("到達等級3_Event", strOut);
        Assert.Equal(new[] { 1, 2, 3, 4 }, StoriaGame.Instance.m_CustomerSystem.m_CustomerList);
    }

    [Fact]
    public void LevelUp_SendsAnalyticsAtLevels3_5_7_10AndStopsAt10()
    {
        Game.NewGame();

        for (int nLevel = 2; nLevel <= 10; nLevel++)
        {
            // Each pass adds just the experience still needed at the current level, so the level
            // rises by one; the analytics event is expected only at levels 3, 5, 7 and 10.
            string strOut = Game.Capture(() => SaveDataSystem.SetReward(0, SaveDataSystem.GetLevelExp(SaveDataSystem.GetLevel()), 0));

            Assert.Equal(nLevel, SaveDataSystem.GetLevel());
            bool bEvent = nLevel == 3 || nLevel == 5 || nLevel == 7 || nLevel == 10;
            Assert.Equal(bEvent, strOut.Contains("到達等級" + nLevel + "_Event"));
        }

        // At level 10 even 99999 experience gives no level-up and no tip.
        string strLast = Game.Capture(() => SaveDataSystem.SetReward(0, 99999, 0));
        Assert.Equal(10, SaveDataSystem.GetLevel());
        Assert.DoesNotContain("評價提升到", strLast);
    }
}
