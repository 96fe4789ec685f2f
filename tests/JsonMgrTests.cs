/*
 * Checks JsonMgr's lookups against the JSON tables a new game loads; the constructor starts one
 * before each test, and each expected value comes from those files.
 */
using System.Collections.Generic;
using Xunit;

public class JsonMgrTests
{
    public JsonMgrTests()
    {
        Game.NewGame();
    }

    [Fact]
    public void GetJSON_IsOneBasedAndEmptyWhenMissing()
    {
        JsonMgr mgr = JsonMgr.Instance;

        Assert.Equal(100, mgr.GetJSON("Level", 1)["Exp"].AsInt);
        Assert.Equal(200, mgr.GetJSON("Level", 2)["Exp"].AsInt);
        // Ids below 1 are expected to read as the first row, so 0 and -3 give its Exp of 100.
        Assert.Equal(100, mgr.GetJSON("Level", 0)["Exp"].AsInt);
        Assert.Equal(100, mgr.GetJSON("Level", -3)["Exp"].AsInt);
        // The Level table has 10 rows, so id 11 is past the end and gives an empty row whose Exp
        // reads 0.
        Assert.Equal(0, mgr.GetJSON("Level", 11)["Exp"].AsInt);
        Assert.Equal("", mgr.GetJSON("NotLoaded", 1)["Exp"].Value);
        Assert.Equal(6, mgr.GetJSONCount("Customers"));
        // An unloaded table gives an empty row on GetJSON but makes GetJSONCount throw.
        Assert.Throws<KeyNotFoundException>(() => mgr.GetJSONCount("NotLoaded"));
    }

    [Fact]
    public void ClerkLookups()
    {
        JsonMgr mgr = JsonMgr.Instance;

        Assert.Equal("阿翔", mgr.GetJsonClerkName(2));
        Assert.Equal(3000, mgr.GetJsonClerkMoney(2));
        Assert.NotNull(mgr.GetJsonClerk(3));
        Assert.NotNull(mgr.GetJsonClerkIconTalk(2));
        Assert.Equal("這是本店的招牌拿鐵，請慢用。", mgr.GetJsonClerkTalk(2));
        Assert.Equal("Voice/Latte", mgr.GetJsonClerkVoice(2));
    }

    [Fact]
    public void BossLookups_AndARowWithNoPictureGivesNull()
    {
        JsonMgr mgr = JsonMgr.Instance;

        Assert.Equal("奧客大叔", mgr.GetJsonBossName(3));
        Assert.Equal("我趕時間，還要等多久？", mgr.GetJsonBossTalk(2));
        Assert.NotNull(mgr.GetJsonBossCustomer(2));
        Assert.NotNull(mgr.GetJsonBossCustomerInjured(2));
        Assert.NotNull(mgr.GetJsonBossCustomerTalk(1));
        // Boss 1 gives an object here and boss 2 gives null, so this lookup is expected to cope
        // with a row that lacks that asset.
        Assert.Null(mgr.GetJsonBossCustomerTalk(2));
    }

    [Fact]
    public void RewardLookups()
    {
        JsonMgr mgr = JsonMgr.Instance;

        CustomerRewardData customer = mgr.GetJsonReward(4);
        Assert.Equal(new[] { 80, 30, 0 }, new[] { customer.Money, customer.Exp, customer.Love });
        CustomerRewardData win = mgr.GetBossWinReward(2);
        Assert.Equal(new[] { 500, 120, 30 }, new[] { win.Money, win.Exp, win.Love });
        CustomerRewardData lose = mgr.GetLoseReward(2);
        // Losing to boss 2 is expected to cost 40 love and give 15 experience but no money.
        Assert.Equal(new[] { 0, 15, -40 }, new[] { lose.Money, lose.Exp, lose.Love });
        CustomerRewardData apologize = mgr.GetBossApologizeReward(2);
        Assert.Equal(new[] { -150, 40, 5 }, new[] { apologize.Money, apologize.Exp, apologize.Love });
    }
}
