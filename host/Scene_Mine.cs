/*
 * Builds the mine scene: the shared managers, a MineManager with TestMode off, and a Mine_Script
 * whose two UI_ALL panels carry the pit and the upgrade shop. Then it adds the top form, a back
 * button to 3_Lobby and finally Kit.FillAll, which comes after every field is set.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Mine()
	{
		Managers();
		Kit.Add<MineManager>("MineManager").TestMode = false;
		Mine_Script mine = Kit.Add<Mine_Script>("Mine_Script");
		mine.UI_ALL = Kit.Obs("UI_ALL", 2, mine);
		mine.Sprite_Btn = Kit.Adds<UISprite>("Sprite_Btn", 2, mine);
		// Panel 0 is the pit. The start and gem buttons, the gem labels, the miner's Animator and
		// the stone-hit effect hang under it, and LABEL_GETGEM sits on BTN_GETGEM itself.
		Transform pit = mine.UI_ALL[0].transform;
		mine.BTN_START = Kit.Ob("BTN_START", pit);
		mine.BTN_GETGEM = Kit.Ob("BTN_GETGEM", pit);
		mine.LABEL_GETGEM = Kit.Add<UILabel>("LABEL_GETGEM", mine.BTN_GETGEM.transform);
		mine.LABEL_REGENGEM = Kit.Add<UILabel>("LABEL_REGENGEM", pit);
		mine.LABEL_MAXGEM = Kit.Add<UILabel>("LABEL_MAXGEM", pit);
		mine.MinerAni = Kit.Add<Animator>("MinerAni", pit);
		mine.FX_HIT_STONE = Kit.Ob("FX_HIT_STONE", pit);

		// Panel 1 holds the Mine_Shop, capped at level 20. Each upgrade sprite sits on its non-max
		// button.
		Transform upgrades = mine.UI_ALL[1].transform;
		Mine_Shop shop = Kit.Add<Mine_Shop>("Mine_Shop", upgrades);
		shop.MineUpgradeMaxLv = 20;
		shop.UI_UPGRADEBTN_MAX = Kit.Ob("UI_UPGRADEBTN_MAX", upgrades);
		shop.UI_UPGRADEBTN_MAX_MAX = Kit.Ob("UI_UPGRADEBTN_MAX_MAX", upgrades);
		shop.UI_UPGRADEBTN_SPEED = Kit.Ob("UI_UPGRADEBTN_SPEED", upgrades);
		shop.UI_UPGRADEBTN_SPEED_MAX = Kit.Ob("UI_UPGRADEBTN_SPEED_MAX", upgrades);
		shop.Sprite_Btn_Upgrade_1 = Kit.Add<UISprite>("Sprite_Btn_Upgrade_1", shop.UI_UPGRADEBTN_MAX.transform);
		shop.Sprite_Btn_Upgrade_2 = Kit.Add<UISprite>("Sprite_Btn_Upgrade_2", shop.UI_UPGRADEBTN_SPEED.transform);

		TopForm(true);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
