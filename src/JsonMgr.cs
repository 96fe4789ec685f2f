/*
 * Loads JSON tables from Unity Resources, parses them with SimpleJSON and caches each root under
 * its file name, then answers lookups by 1-based id. JsonDataLoad must run before any getter. For
 * a table that is not cached, GetJSON returns an empty node and GetJSONCount throws
 * KeyNotFoundException. The typed getters below each read one field of one row. The image getters
 * add a fixed Resources folder in front of a stored path and return null when the path is empty or
 * nothing loads.
 */
using SimpleJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class JsonMgr : Singleton<JsonMgr>
{

    /// <summary>
    /// Parsed table roots, keyed by file name without its folder; for example, the key Data/Clerk
    /// is stored as Clerk.
    /// </summary>
    Dictionary<string, JSONNode> quickLoad = new Dictionary<string, JSONNode>();

    public JsonMgr()
	{
	}

    public void JsonDataLoad(string[] keys)
    {
        StartCoroutine(IEInit(keys));
    }

    /// <summary>
    /// Resources.Load is synchronous, so each table is parsed and cached inside AddItem. The loop
    /// afterwards yields one frame at a time until the cache size equals the number of keys
    /// requested.
    /// </summary>
    IEnumerator IEInit(string[] keys)
    {
        for (int i = 0; i < keys.Length; ++i)
        {
            AddItem(keys[i]);
        }

        while (quickLoad.Count != keys.Length)
        {
            yield return null;
        }
    }

    void AddItem(string key)
    {
        string name = Path.GetFileName(key);

        // A name already in the cache is skipped, so of two paths with the same file name, only
        // the first is kept.
        if (quickLoad.ContainsKey(name))
        {
            return;
        }

        Load(key,
            (obj) =>
            {
                TextAsset json = obj as TextAsset;

                // The path must name a TextAsset under Resources. Otherwise the cast gives null
                // and reading text throws.
                JSONNode root = JSONNode.Parse(json.text);

                quickLoad.Add(name, root);
            }
        );
    }


    public JSONNode GetJSON(string jsonFile, int id)
    {
        if (!quickLoad.ContainsKey(jsonFile))
        {
            return string.Empty;
        }

        // Ids are 1-based: id 1 reads array element 0, and any id of 0 or below is clamped to
        // element 0.
        int nIndex = id - 1;

        if (nIndex<0)
        {
            nIndex = 0;
        }

        return quickLoad[jsonFile][nIndex];
    }

    public int GetJSONCount(string jsonFile)
    {
        return quickLoad[jsonFile].Count;
    }

    /// <summary>
    /// Calls back at once with the loaded asset; with no callback, nothing is loaded.
    /// </summary>
    public void Load(string path, Action<UnityEngine.Object> cb)
    {
        if (cb != null)
            cb(Resources.Load(path));
    }

    void DeleteFile(string path)
    {
        if (File.Exists(path))
        { File.Delete(path); }
    }

    //------------------------------------
    //取得指定的員工圖片
    public Texture2D GetJsonClerk(int id)
    {
        // An empty ImagePath gives null; otherwise the path is taken relative to the character
        // texture folder.
        string str = JsonMgr.Instance.GetJSON("Clerk", id)["ImagePath"].Value;

        if (str.Length == 0)
        {
            return null;
        }
        Texture2D tempTex = GameFactory._AssetFactory._ResourceFactory.LoadTexture2D("UtageEventScene/Texture/Character/" + str);

        // A Unity object that failed to load tests false, so a missing texture also gives null.
        if (tempTex)
        {
            return tempTex;
        }
        return null;
    }

    //取得指定的老闆圖片
    public Texture2D GetJsonBossCustomer(int id)
    {
        string str = JsonMgr.Instance.GetJSON("BossCustomers", id)["ImagePath"].Value;

        if (str.Length == 0)
        {
            return null;
        }

        Texture2D tempTex = GameFactory._AssetFactory._ResourceFactory.LoadTexture2D("Art/BossCustomers/" + str);

        if (tempTex)
        {
            return tempTex;
        }
        return null;
    }

    public Texture2D GetJsonBossCustomerInjured(int id)
    {
        string str = JsonMgr.Instance.GetJSON("BossCustomers", id)["InjuredPath"].Value;

        if (str.Length == 0)
        {
            return null;
        }

        Texture2D tempTex = GameFactory._AssetFactory._ResourceFactory.LoadTexture2D("Art/BossCustomers/" + str);

        if (tempTex)
        {
            return tempTex;
        }
        return null;
    }

    public Texture2D GetJsonBossCustomerTalk(int id)
    {
        string str = JsonMgr.Instance.GetJSON("BossCustomersTalk", id)["ImagePath"].Value;

        if (str.Length == 0)
        {
            return null;
        }

        Texture2D tempTex = GameFactory._AssetFactory._ResourceFactory.LoadTexture2D("Art/BossCustomers/" + str);

        if (tempTex)
        {
            return tempTex;
        }
        return null;
    }

    //取得指定的員工姓名
    public string GetJsonClerkName(int id)
    {
        return JsonMgr.Instance.GetJSON("Clerk", id)["Name"].Value;
    }


    public int GetJsonClerkMoney(int id)
    {
        return JsonMgr.Instance.GetJSON("Clerk", id)["Money"].AsInt;
    }

    //取得指定的員工對話頭像
    public Texture2D GetJsonClerkIconTalk(int id)
    {
        // Reads the table named ClerkTalk followed by the id, always at entry 18, instead of a row
        // of one shared table.
        string str = JsonMgr.Instance.GetJSON("ClerkTalk" + id.ToString(), 18)["ImagePath"].Value;

        if (str.Length == 0)
        {
            return null;
        }

        Texture2D tempTex = GameFactory._AssetFactory._ResourceFactory.LoadTexture2D("Art/ClerkIcon/" + str);

        if (tempTex)
        {
            return tempTex;
        }
        return null;
    }

    //取得指定的員工對話
    public string GetJsonClerkTalk(int id)
    {
        return JsonMgr.Instance.GetJSON("ClerkTalk", id)["Talk"].Value;
    }

    //取得語音檔
    public string GetJsonClerkVoice(int id)
    {
        return JsonMgr.Instance.GetJSON("ClerkTalk", id)["VoicePath"].Value;
    }

    //取得指定的老闆姓名
    public string GetJsonBossName(int id)
    {
        return JsonMgr.Instance.GetJSON("BossCustomers", id)["Name"].Value;
    }

    //取得指定的老闆對話
    public string GetJsonBossTalk(int id)
    {
        return JsonMgr.Instance.GetJSON("BossCustomersTalk", id)["Talk"].Value;
    }

    //取得指定的客戶獎勵
    public CustomerRewardData GetJsonReward(int id)
    {
        CustomerRewardData temp = new CustomerRewardData();
        temp.Money = JsonMgr.Instance.GetJSON("Customers", id)["Money"].AsInt;
        temp.Exp = JsonMgr.Instance.GetJSON("Customers", id)["Exp"].AsInt;
        // Ordinary customers give money and experience only; love is always 0 for them.
        temp.Love = 0;

        return temp;
    }

    //取得指定的BOSS獎勵
    //勝利
    public CustomerRewardData GetBossWinReward(int id)
    {
        CustomerRewardData temp = new CustomerRewardData();
        // Boss rewards come from one Reward row, with separate Success, Fail and Apologize columns
        // for money, experience and love.
        temp.Money = JsonMgr.Instance.GetJSON("Reward", id)["SuccessMoney"].AsInt;
        temp.Exp = JsonMgr.Instance.GetJSON("Reward", id)["SuccessExp"].AsInt;
        temp.Love = JsonMgr.Instance.GetJSON("Reward", id)["SuccessLove"].AsInt;

        return temp;
    }
    //失敗
    public CustomerRewardData GetLoseReward(int id)
    {
        CustomerRewardData temp = new CustomerRewardData();
        temp.Money = JsonMgr.Instance.GetJSON("Reward", id)["FailMoney"].AsInt;
        temp.Exp = JsonMgr.Instance.GetJSON("Reward", id)["FailExp"].AsInt;
        temp.Love = JsonMgr.Instance.GetJSON("Reward", id)["FailLove"].AsInt;

        return temp;
    }
    //道歉
    public CustomerRewardData GetBossApologizeReward(int id)
    {
        CustomerRewardData temp = new CustomerRewardData();
        temp.Money = JsonMgr.Instance.GetJSON("Reward", id)["ApologizeMoney"].AsInt;
        temp.Exp = JsonMgr.Instance.GetJSON("Reward", id)["ApologizeExp"].AsInt;
        temp.Love = JsonMgr.Instance.GetJSON("Reward", id)["ApologizeLove"].AsInt;

        return temp;
    }
}
