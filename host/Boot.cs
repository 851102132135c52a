/*
 * Sets up the game at launch. Start registers a builder for each scene name with Engine, has
 * Objects create the boot objects that survive scene loads, and then loads the lobby. Objects
 * gives each persistent script the inspector values it needs and sizes the arrays that must have a
 * set length. It ends with Kit.FillAll, so every reference still null gets a blank object. Keep
 * and Ids are small helpers: Keep marks an object to survive loads and passes it on, and Ids
 * builds numbered id strings.
 */
using UnityEngine;

/// <summary>
/// Unity's part at launch: the objects the first scenes leave alive (kept across scenes), the
/// builder of every scene the code loads, and the first load of the lobby.
/// </summary>
public static class Boot
{
	public static void Start()
	{
		Engine.Reset();
		Engine.RegisterScene("3_Lobby", Scenes.Lobby);
		Engine.RegisterScene("4_Shop", Scenes.Shop);
		Engine.RegisterScene("5_Weapon", Scenes.Weapon);
		Engine.RegisterScene("6_Character", Scenes.Character);
		Engine.RegisterScene("7_Select", Scenes.Select);
		Engine.RegisterScene("8_Loading_togame", Scenes.Battle);
		Engine.RegisterScene("10_Mine", Scenes.Mine);
		Engine.RegisterScene("11_ItemShop", Scenes.ItemShop);
		Engine.RegisterScene("12_Artifact", Scenes.Artifact);
		Engine.RegisterScene("13_Book", Scenes.Book);
		Engine.Build(Objects);
		Application.LoadLevel("3_Lobby");
		// The first frame starts the boot objects and loads the lobby; the second starts the lobby.
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Returns the same component, so a call can wrap Kit.Add and still assign to its fields, as
	/// Objects does throughout.
	/// </summary>
	static T Keep<T>(T c) where T : Component
	{
		Object.DontDestroyOnLoad(c);
		return c;
	}

	static void Objects()
	{
		Main_Vip vip = Keep(Kit.Add<Main_Vip>("Main_Vip"));
		vip.Vip = false;
		vip.Version = "1.0.0";
		vip.INAPP_STRING = Ids("inapp_item_", 9);
		vip.INAPP_STRING_VIP = Ids("inapp_vip_item_", 9);
		vip.KEY_INAPP = "BILLING_PUBLIC_KEY";
		vip.KEY_INAPP_VIP = "BILLING_PUBLIC_KEY_VIP";
		vip.TAPJOY_NAME = new[] { "TAPJOY_SDK_KEY", "offerwall" };
		vip.TAPJOY_NAME_VIP = new[] { "TAPJOY_SDK_KEY_VIP", "offerwall" };
		vip.UNITYADS_N = "UNITYADS_GAME_ID";
		vip.UNITYADS_VIP = "UNITYADS_GAME_ID_VIP";
		vip.UNITYADS_IOS = "UNITYADS_GAME_ID_IOS";
		vip.URL_REVIEW_N = new[] { "market://details?id=game.review" };
		vip.URL_REVIEW_VIP = new[] { "market://details?id=game.vip.review" };

		Keep(Kit.Add<Main_Init_Data>("Main_Init_Data"));
		Keep(Kit.Add<Main_DataReset>("Main_DataReset"));

		DataBaseScript database = Keep(Kit.Add<DataBaseScript>("DataBaseScript"));
		// Both maxima are the data tables' lengths minus one. A weapon table of 61 rows gives 60,
		// the count the book scene later splits into pages of 12.
		database.MaxWeaponNumber = DataTableManager.Instance.refWeapon.Length - 1;
		database.MaxArtifactNumber = DataTableManager.Instance.refArtifact.Length - 1;
		database.MaxArtifactLv = 25;
		database.MaxGetGold = 500000000;
		database.MaxArmorUpgradeNumber = 100;
		database.MaxStage = 200;
		database.HeroName = new[] { "Knight", "Ranger", "Mage", "Monk", "Reaper", "Paladin", "Ninja", "Berserker", "Dragoon" };

		Keep(Kit.Add<DataStream_DALTERIO>("DataStream_DALTERIO"));

		EffectManager effects = Keep(Kit.Add<EffectManager>("EffectManager"));
		// The array is sized but left empty, so FillAll puts a blank clip named SFX_0 to SFX_4 in
		// each slot.
		effects.SFX = new AudioClip[5];
		Label_Message message = Kit.Prefab<Label_Message>("SystemMessage");
		message.Label_This = Kit.PrefabChild<UILabel>("Label_Message", message);
		effects.OB_SYSTEMMESSAGE = new GameObject[9];
		// All nine message slots, and the gem and gold ones below, share the one SystemMessage
		// prefab.
		for (int i = 0; i < 9; i++) effects.OB_SYSTEMMESSAGE[i] = message.gameObject;
		effects.OB_SYSTEMMESSAGE_GEM = message.gameObject;
		effects.OB_SYSTEMMESSAGE_GOLD = message.gameObject;
		effects.OB_SYSTEMMESSAGE_KEYGET = Kit.Prefab<Label_Message_keyget>("SystemMessage_KeyGet").gameObject;
		effects.OB_DAMAGETEXT = new GameObject[8];
		// Only damage texts 2, 3, 4 and 7 carry a Text_Damage script with its TextMesh child; the
		// loop after gives 0, 1, 5 and 6 a bare prefab so no slot stays null.
		foreach (int i in new[] { 2, 3, 4, 7 })
		{
			Text_Damage text = Kit.Prefab<Text_Damage>("DamageText_" + i);
			text.Label_Text = Kit.PrefabChild<TextMesh>("Label_Text", text);
			effects.OB_DAMAGETEXT[i] = text.gameObject;
		}
		for (int i = 0; i < 8; i++)
			if (effects.OB_DAMAGETEXT[i] == null) effects.OB_DAMAGETEXT[i] = Kit.Prefab<Transform>("DamageText_" + i).gameObject;

		// FillAll supplies two blank music clips, one per array slot.
		Keep(Kit.Add<BGM_MANAGER>("BGM_MANAGER")).BGM = new AudioClip[2];

		FullAD_InGame_DALTERIO ads = Keep(Kit.Add<FullAD_InGame_DALTERIO>("FullAD_InGame_DALTERIO"));
		ads.InterstitalADMOB = "ADMOB_INTERSTITIAL_ID";
		ads.BannerAdmob = "ADMOB_BANNER_ID";

		Keep(Kit.Add<UnityAds_Cymelix_DALTERIO>("UnityAds_Cymelix_DALTERIO"));
		Keep(Kit.Add<Tapjoy_Script>("Tapjoy_Script"));
		Keep(Kit.Add<Adpopcon_Script>("Adpopcon_Script"));
		Keep(Kit.Add<Store_Tracking>("Store_Tracking"));
		Keep(Kit.Add<Google_Login>("Google_Login"));
		Keep(Kit.Add<RewardManager>("RewardManager"));
		Keep(Kit.Add<DebugManager>("DebugManager"));
		// This comes last, so only references that none of the lines above set become blanks.
		Kit.FillAll();
	}

	/// <summary>
	/// Returns n ids counted from zero: head "inapp_item_" with n 9 gives inapp_item_0 through
	/// inapp_item_8.
	/// </summary>
	static string[] Ids(string head, int n)
	{
		var ids = new string[n];
		for (int i = 0; i < n; i++) ids[i] = head + i;
		return ids;
	}
}
