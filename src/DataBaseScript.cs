/*
 * Computes game balance values from fixed tables keyed by small integer indices: upgrade effects
 * and prices, pet bonuses, weapon and artifact prices, skill texts and cooldowns, random grade
 * draws, and time and gold strings. One component instance registers itself in the static instance
 * field and survives scene loads, so other code reaches these methods through that field. Methods
 * that need live state read the save data in Singleton<DataManager>.Instance.gameData, and methods
 * that need item data or localized text read DataTableManager.Instance. Several methods build on
 * each other: the charm and boss raid values call the gem and pupple effect tables,
 * PlayerAbilityGet sums DataGetAmmo results, and DataGetArtipackMix sums DataGetArtipack over
 * three equipped slots, which in turn calls GetArtiDataValue.
 */
using UnityEngine;


public class DataBaseScript : MonoBehaviour {

	/// <summary>
	/// Assigned only in Start, so code that runs before this component's first Start, such as
	/// another object's Awake, can't rely on it. The purchase and draw methods below also call
	/// through this field instead of through this.
	/// </summary>
	public static DataBaseScript instance;
	/// <summary>
	/// Upper bound for the weapon draw in GetWeaponNumber_withGrade, which picks 1..MaxWeaponNumber
	/// inclusive, so refWeapon must have entries up to this index.
	/// </summary>
	public int MaxWeaponNumber;
	/// <summary>
	/// Upper bound for the artifact draw in GETARTIPACK_GRADE; refArtifact must have entries up to
	/// this index.
	/// </summary>
	public int MaxArtifactNumber;
	public int MaxArtifactLv;
	public int MaxGetGold;
	public int MaxArmorUpgradeNumber;
	public int MaxStage;
	public string[] HeroName;

	public int MAX_HAVE_GOLD = 500000000;

	/// <summary>
	/// DontDestroyOnLoad keeps this object alive when a new scene loads. If a later scene brings
	/// another copy, that copy's Start reassigns instance, so the copy whose Start ran last is the
	/// one callers reach.
	/// </summary>
	void Start () {
		DontDestroyOnLoad(this);
		instance = this;
	
	}

	// Boss_Time
	public int Max_BossRaid_Ticket(){
		int Base_Tickets = 1;
		int MyLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [3];
		int GetEffect_Value = (int)GetData_Upgrade_Gem (3, MyLv);

		return Base_Tickets + GetEffect_Value;

	}

	/// <summary>
	/// The base is 420 seconds, and ability slot 4 takes 5 percent off per level. For example,
	/// level 10 gives 420 - 420 * 50 / 100 = 210 seconds.
	/// </summary>
	public float Max_BossRaid_Time(){
		float Base_Time = 7*60f;
		int MyLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [4];
		float GetEffect_Value = GetData_Upgrade_Gem (4, MyLv);
		
		return Base_Time - Base_Time * GetEffect_Value / 100f;
	}


	/// <summary>
	/// Adds the gem bonus of slot 0 (5 per level) and the pupple bonus of slot 20 (3 per level),
	/// each truncated to int. For example, gem level 10 and pupple level 10 give 50 + 30 = 80.
	/// </summary>
	public int GetData_Added_Dam_Charm(){
		int gemLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [0];
		int puppleLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [20];

	
		int gemAdd = (int)GetData_Upgrade_Gem (0, gemLv);
		int puppleAdd = (int)GetData_Upgrade_Pupple (20, puppleLv);

		return gemAdd + puppleAdd;
	}

	/// <summary>
	/// Same sum as the damage charm, reading slots 1 and 21.
	/// </summary>
	public int GetData_Added_Hp_Charm(){
		int gemLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [1];
		int puppleLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [21];
		
		
		int gemAdd = (int)GetData_Upgrade_Gem (1, gemLv);
		int puppleAdd = (int)GetData_Upgrade_Pupple (21, puppleLv);
		
		return gemAdd + puppleAdd;
	}

	/// <summary>
	/// Same sum again, reading slots 2 and 22.
	/// </summary>
	public int GetData_Added_Defense_Charm(){
		int gemLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [2];
		int puppleLv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [22];
		
		
		int gemAdd = (int)GetData_Upgrade_Gem (2, gemLv);
		int puppleAdd = (int)GetData_Upgrade_Pupple (22, puppleLv);
		
		return gemAdd + puppleAdd;
	}

	/// <summary>
	/// Returns a prefix and a suffix for showing a gem upgrade value. Index 4 reads as a reduction
	/// ("-" with "%"), and index 3 as a plain count with no suffix. For an index outside 0..4, both
	/// entries stay null, because a new string array holds nulls until set.
	/// </summary>
	public string[] GetString_Upgrade_Gem_FB(int index_){
		string[] datastring = new string[2];
		// 0 attack
		// 1 hp
		// 2 defense
		// 3 Shop_tickets
		// 4 Shop_refresh_time
		
		switch (index_) {
		case 0 :
			datastring[0] = "+";
			datastring[1] = "%";
			break;
		case 1:
			datastring[0] = "+";
			datastring[1] = "%";
			break;
		case 2:
			datastring[0] = "+";
			datastring[1] = "%";
			break;
		case 3:
			datastring[0] = "+";
			datastring[1] = "";
			break;
		case 4:
			datastring[0] = "-";
			datastring[1] = "%";
			break;
		}

		return datastring;
	}
	
	
	// 데이타 업그레이드 젬 타입가져오기
	public  float GetData_Upgrade_Gem(int index_, int lv_){
		float getvalue = 0f;
		// 0 attack
		// 1 hp
		// 2 defense
		// 3 shop card
		// 4 shop coolTime
		
		switch (index_) {
		case 0 :
			getvalue = (lv_*5);
			break;
		case 1:
			getvalue = (lv_*5);
			break;
		case 2:
			getvalue = (lv_*5);
			break;
		case 3:
			getvalue = (lv_*1);
			break;
		case 4:
			getvalue = (lv_*5);
			break;
		}
		
		return getvalue;
	}

	// 데이타 업그레이드 젬 가격 가져오기
	public  int GetData_Price_Upgrade_Gem(int index_, int lv_){
		int getprice = 0;
		// 0 attack
		// 1 hp
		// 2 defense
		// 3 shop card
		// 4 shop coolTime
		
		switch (index_) {
		case 0 :
			getprice = 50 + lv_ * 75;
			break;
		case 1:
			getprice = 50 + lv_ * 75;
			break;
		case 2:
			getprice = 50 + lv_ * 75;
			break;
		case 3:
			getprice = 500 + lv_ * lv_ * 1500;
			break;
		case 4:
			getprice = 250 + lv_ * 250;
			break;
		}
		
		return getprice;
	}
	
	// 데이타 업그레이드 젬 최대 레벨 가져오기
	public int GetData_MaxLv_Upgrade_Gem(int index_){
		int MaxLv = 0;
		// 0 attack
		// 1 hp
		// 2 defense
		// 3 shop card
		// 4 shop coolTime
		
		switch (index_) {
		case 0 :
			MaxLv = 100;
			break;
		case 1:
			MaxLv = 100;
			break;
		case 2:
			MaxLv = 100;
			break;
		case 3:
			MaxLv = 2;
			break;
		case 4:
			MaxLv = 10;
			break;
		}
		
		return MaxLv;
	}


	// 데이타 업그레이드 퍼플 텍스트 가져오기
	public string[] GetString_Upgrade_Pupple_FB(int index_){
		string[] datastring = new string[2];
		// 20 attack
		// 21 hp
		// 22 defense
		
		switch (index_) {
		case 20 :
			datastring[0] = "+";
			datastring[1] = "%";
			break;
		case 21:
			datastring[0] = "+";
			datastring[1] = "%";
			break;
		case 22:
			datastring[0] = "+";
			datastring[1] = "%";
			break;

		}
		
		return datastring;
	}
	
	
	// 데이타 업그레이드 퍼플 타입가져오기
	public  float GetData_Upgrade_Pupple(int index_, int lv_){
		float getvalue = 0f;
		// 20 attack
		// 21 hp
		// 22 defense
		
		switch (index_) {
		case 20 :
			getvalue = (lv_*3);
			break;
		case 21:
			getvalue = (lv_*3);
			break;
		case 22:
			getvalue = (lv_*3);
			break;
		}
		
		return getvalue;
	}
	

	// 데이타 업그레이드 퍼플 가격 가져오기
	public  int GetData_Price_Upgrade_Pupple(int index_, int lv_){
		int getprice = 0;
		// 20 attack
		// 21 hp
		// 22 defense
		
		switch (index_) {
		case 20 :
			if(lv_<10){
				getprice = 1 + lv_ * 2;
			}else if(10<=lv_ && lv_<20){
				getprice = lv_ * 4 - 20;
			}else if(20<=lv_ && lv_<30){
				getprice = lv_ * 10 - 140;
			}else if(30<=lv_ && lv_<40){
				getprice = lv_ * 20 - 440;
			}else if(40<=lv_ && lv_<50){
				getprice = lv_ * 40 - 1240;
			}else if(50<=lv_ && lv_<60){
				getprice = lv_ * 80 - 3240;
			}else if(60<=lv_ && lv_<80){
				getprice = lv_ * 100 - 4440;
			}else if(80<=lv_ && lv_<90){
				getprice = lv_ * 150 - 5000;
			}else {
				getprice = lv_ * 300 - 5000;
			}
			break;
		case 21:
			if(lv_<10){
				getprice = 1 + lv_ * 2;
			}else if(10<=lv_ && lv_<20){
				getprice = lv_ * 4 - 20;
			}else if(20<=lv_ && lv_<30){
				getprice = lv_ * 10 - 140;
			}else if(30<=lv_ && lv_<40){
				getprice = lv_ * 20 - 440;
			}else if(40<=lv_ && lv_<50){
				getprice = lv_ * 40 - 1240;
			}else if(50<=lv_ && lv_<60){
				getprice = lv_ * 80 - 3240;
			}else if(60<=lv_ && lv_<80){
				getprice = lv_ * 100 - 4440;
			}else if(80<=lv_ && lv_<90){
				getprice = lv_ * 150 - 5000;
			}else {
				getprice = lv_ * 300 - 5000;
			}
			break;
		case 22:
			if(lv_<10){
				getprice = 1 + lv_ * 2;
			}else if(10<=lv_ && lv_<20){
				getprice = lv_ * 4 - 20;
			}else if(20<=lv_ && lv_<30){
				getprice = lv_ * 10 - 140;
			}else if(30<=lv_ && lv_<40){
				getprice = lv_ * 20 - 440;
			}else if(40<=lv_ && lv_<50){
				getprice = lv_ * 40 - 1240;
			}else if(50<=lv_ && lv_<60){
				getprice = lv_ * 80 - 3240;
			}else if(60<=lv_ && lv_<80){
				getprice = lv_ * 100 - 4440;
			}else if(80<=lv_ && lv_<90){
				getprice = lv_ * 150 - 5000;
			}else {
				getprice = lv_ * 300 - 5000;
			}
			break;
		}
		
		return getprice;
	}
	
	/// <summary>
	/// Unknown indices return 0.
	/// </summary>
	public  int GetData_MaxLv_Upgrade_Pupple(int index_){
		int MaxLv = 0;
		// 20 attack
		// 21 hp
		// 22 defense
		
		switch (index_) {
		case 20 :
			MaxLv = 100;
			break;
		case 21:
			MaxLv = 100;
			break;
		case 22:
			MaxLv = 100;
			break;

		}
		
		return MaxLv;
	}
	


	/// <summary>
	/// Divides 60 by as_ and truncates toward zero. For example, 1.5 gives 40, and 0.7 gives 85
	/// from 85.71.
	/// </summary>
	public int Get_As_Change(float as_){
		return (int)(60/as_);
	}
	
	/// <summary>
	/// Any star value outside 1..5 keeps the white default.
	/// </summary>
	public Color Get_Color_By_Star(int star_){

		Color changecolor = Color.white;
		switch(star_){
		case 1:
			changecolor = Color.white;
			break;
		case 2:
			changecolor = Color.green;
			break;
		case 3:
			changecolor = Color.cyan;
			break;
		case 4:
			changecolor = Color.red;
			break;
		case 5:
			changecolor = Color.magenta;
			break;
		}

		return changecolor;
	}

	/// <summary>
	/// A star value outside 1..5 falls back to 10, the same as one star.
	/// </summary>
	public int MAX_LV_WITH_STAR(int star_){
		int Max_Lv = 10;
		switch (star_) {
		case 1:
			Max_Lv = 10;
			break;
		case 2:
			Max_Lv = 12;
			break;
		case 3:
			Max_Lv = 15;
			break;
		case 4:
			Max_Lv = 20;
			break;
		case 5:
			Max_Lv = 25;
			break;
		}

		return Max_Lv;
	}

	/// <summary>
	/// A star value outside 1..5 falls back to 5, the same as one star.
	/// </summary>
	public int MAX_LV_ARTIPACT_WITH_STAR(int star_){
		int Max_Lv = 5;
		switch (star_) {
		case 1:
			Max_Lv = 5;
			break;
		case 2:
			Max_Lv = 7;
			break;
		case 3:
			Max_Lv = 10;
			break;
		case 4:
			Max_Lv = 20;
			break;
		case 5:
			Max_Lv = 25;
			break;
		}
		
		return Max_Lv;
	}

	/// <summary>
	/// Gives the soul value of pet 1 (20 from Get_Data_Pet) only while that pet is selected.
	/// Otherwise it gives 0.
	/// </summary>
	public int Get_Damage_Soul(){
		int soulres = 0;
		if (Singleton<DataManager>.Instance.gameData.Selected_Pet == 1) {
			soulres = Get_Data_Pet(1)[2];
		}
		return soulres;
	}

	/// <summary>
	/// Gives the soul value of pet 2 (30) only while that pet is selected. Otherwise it gives 0.
	/// </summary>
	public int Get_Hp_Soul(){
		int soulres = 0;
		if (Singleton<DataManager>.Instance.gameData.Selected_Pet == 2) {
			soulres = Get_Data_Pet(2)[2];
		}
		return soulres;
	}

	// 수치계산
	public int[] Get_Data_Pet(int petindex_){
		
		int[] get_data= new int[3];

		get_data[0] = 0; // get Price
		get_data[1] = 1;// get Soul_type
		get_data[2] = 1;// get Soul_value

		switch (petindex_) {
		case 0:
			get_data[0] = 0;
			get_data[1] = 0;
			get_data[2] = 0;
			break;
		case 1:
			get_data[0] = 200;
			get_data[1] = 1;
			get_data[2] = 20;
			break;
		case 2:
			get_data[0] = 100;
			get_data[1] = 2;
			get_data[2] = 30;
			break;
		case 3:
			get_data[0] = 500;
			get_data[1] = 3;
			get_data[2] = 0;
			break;
		case 4:
			get_data[0] = 500;
			get_data[1] = 4;
			get_data[2] = 0;
			break;
	
		}

		return get_data;
	}


	// 펫텍스트 수치
	public string[] Get_Data_Pet_String(int petindex_){
		
		string[] get_data= new string[3];
		get_data[0] = string.Empty; // get description
		get_data[1] = string.Empty;// get percent;

		int SoulValue = Get_Data_Pet (petindex_) [2];
		switch (petindex_) {
		case 0:
			get_data[0] = string.Empty + DataTableManager.Instance.GetLanguageData(49);
			get_data[1] = string.Empty;
			break;
		case 1:
			get_data[0] = string.Empty + DataTableManager.Instance.GetLanguageData(323);
			get_data[1] = DataTableManager.Instance.GetLanguageData(31) + " +" + SoulValue +"%";	// 데미지 
			break;
		case 2:
			get_data[0] = string.Empty + DataTableManager.Instance.GetLanguageData(324);
			get_data[1] = DataTableManager.Instance.GetLanguageData(51) + " +" + SoulValue +"%";	// HP
			break;
		case 3:
			get_data[0] = string.Empty + DataTableManager.Instance.GetLanguageData(325);
			get_data[1] = string.Empty + DataTableManager.Instance.GetLanguageData(327);
			break;
		case 4:
			get_data[0] = string.Empty + DataTableManager.Instance.GetLanguageData(326);
			get_data[1] = string.Empty + DataTableManager.Instance.GetLanguageData(328);
			break;
		}
		
		return get_data;
	}

	// Weaponicon 수치
	public string Get_Weapon_Icon_Name(int getindex_){
		string geticonname = string.Empty;

		if (getindex_ < 10) {
			geticonname = "WS00" +  getindex_;
		} else if(getindex_ >= 10 && getindex_<100) {
			geticonname = "WS0" +  getindex_;
		}else if(getindex_ >= 100 && getindex_<1000) {
			geticonname = "WS" + getindex_;
		}

		return geticonname;
	}

	// 수치계산 WeaponPrice
	public int GetPrice_Weapon_Upgrade(int w_index_, int w_lv_){
		int Priceresult = 100;
		int itemrarity = 1;
		if (w_index_ == 0) {
			
		} else {
			// 무기 등급 가져오기
		 	itemrarity = DataTableManager.Instance.refWeapon[w_index_].ITEM_RARITY;
			// This general formula survives only for a rarity outside 1..5, because every case in
			// the switch below overwrites it.
			Priceresult = 100*itemrarity + w_lv_*w_lv_*itemrarity*20;
			
			// Rarities 4 and 5 move from quadratic to cubic growth in level bands. Rarity 4: level
			// 6 costs 180 + 36 * 180 = 6660, level 7 costs 343 * 30 = 10290, and level 16 costs
			// 4096 * 100 = 409600. Rarity 5: level 4 costs 8500, and level 5 costs 125 * 300 =
			// 37500.
			switch(itemrarity){
			case 1:
				Priceresult = 20 + w_lv_*w_lv_*10;
				break;
			case 2:
				Priceresult = 30 + w_lv_*w_lv_*30;
				break;
			case 3:
				Priceresult = 60 + w_lv_*w_lv_*60;
				break;
			case 4:
				if(w_lv_<=6){
					Priceresult = 180 + w_lv_*w_lv_*180;
				}else if(6<w_lv_ && w_lv_<=10) {
					Priceresult = w_lv_*w_lv_*w_lv_*30;
				}else if(10<w_lv_ && w_lv_<=15) {
					Priceresult = w_lv_*w_lv_*w_lv_*50;
				}else{
					Priceresult = w_lv_*w_lv_*w_lv_*100;
				}
				break;
			case 5:
				if(w_lv_<=4){
					Priceresult = 500 + w_lv_*w_lv_*500;
				}else if(4<w_lv_ && w_lv_<=10) {
					Priceresult = w_lv_*w_lv_*w_lv_*300;
				}else if(10<w_lv_ && w_lv_<=15) {
					Priceresult = w_lv_*w_lv_*w_lv_*1000;
				}else {
					Priceresult = w_lv_*w_lv_*w_lv_*2500;
				}
				break;
			
			}		

		
		}
		return Priceresult;
	}


	/// <summary>
	/// The sell price depends only on rarity: 30 + (rarity - 1)^2 * 200. So rarity 1 sells for 30
	/// and rarity 3 for 830. Index 0 returns 100.
	/// </summary>
	public int GetPrice_Weapon_Sell(int w_index_, int w_lv_){
		int Priceresult = 100;
		int itemrarity = 1;
		if (w_index_ == 0) {
			
		} else {
			// 무기 등급 가져오기
		 	itemrarity = DataTableManager.Instance.refWeapon[w_index_].ITEM_RARITY;
			Priceresult = 30 + (itemrarity-1)*(itemrarity-1)*200;
		}
		return Priceresult;
	}

	/// <summary>
	/// Same scheme as weapons but with a factor of 100, so rarity 3 sells for 430.
	/// </summary>
	public int GetPrice_Artipact_Sell(int w_index_, int w_lv_){
		int Priceresult = 100;
		int itemrarity = 1;
		if (w_index_ == 0) {
			
		} else {
			// 아티팩트 등급 가져오기
			itemrarity = DataTableManager.Instance.refArtifact[w_index_].ITEM_RARITY;
			Priceresult = 30 + (itemrarity-1)*(itemrarity-1)*100;
		}
		return Priceresult;
	}

	// 무기 특수효과 불러오기
	public string Dataget_WeaponSpeacialText(int sp_num_){
		string getstring = string.Empty;
		string headstring = DataTableManager.Instance.GetLanguageData(237)+ " ";
		string endstring = " " + DataTableManager.Instance.GetLanguageData(238);
		string valuestring = " " + DataTableManager.Instance.refWeaponSkill[sp_num_].WS_PERSENT + "%";
		if (sp_num_ == 0 || sp_num_ == 1) {
			getstring = string.Empty + DataTableManager.Instance.GetLanguageData(49); 
		}else {
			int CSVnumber = DataTableManager.Instance.refWeaponSkill[sp_num_].WS_CSV ; 
			getstring = headstring + DataTableManager.Instance.GetLanguageData(CSVnumber) + endstring + valuestring;
		}
		return getstring;
	}

	/// <summary>
	/// Returns {skill number, percent} from refWeaponSkill. Types 0 and 1 return {0, 0} without
	/// reading the table.
	/// </summary>
	public int[] Dataget_WeaponSkill(int weapontype_){
		int[] getarray = new int[2];
		getarray [0] = 0;
		getarray [1] = 0;

		if (weapontype_ == 0 || weapontype_ == 1) {
			getarray [0] = 0;
			getarray [1] = 0;
		} else {
			getarray[0] = DataTableManager.Instance.refWeaponSkill[weapontype_].WS_SKILLNUM;
			getarray[1] = DataTableManager.Instance.refWeaponSkill[weapontype_].WS_PERSENT;
		}

		return getarray;
	}

	/// <summary>
	/// Returns three skill ids for a character, used as the SkillNum keys of PlayerSkillText and
	/// PlayerSkillCooldown. Character 0 has one nonzero id and character 1 has two. An unknown
	/// character gets {0, 0, 0}.
	/// </summary>
	public int[] PlayerCharacterSkillGet(int CharNum){
		int[] skilltype = new int[3];

		switch (CharNum) {
		case 0:
			skilltype[0] = 1;
			skilltype[1] = 0;
			skilltype[2] = 0;
			break;
		case 1:
			skilltype[0] = 2;
			skilltype[1] = 10;
			skilltype[2] = 0;
			break;
		case 2:
			skilltype[0] = 3;
			skilltype[1] = 11;
			skilltype[2] = 19;
			break;
		case 3:
			skilltype[0] = 4;
			skilltype[1] = 12;
			skilltype[2] = 20;
			break;
		case 4:
			skilltype[0] = 5;
			skilltype[1] = 13;
			skilltype[2] = 21;
			break;
		case 5:
			skilltype[0] = 6;
			skilltype[1] = 14;
			skilltype[2] = 22;
			break;
		case 6:
			skilltype[0] = 7;
			skilltype[1] = 15;
			skilltype[2] = 23;
			break;
		case 7:
			skilltype[0] = 8;
			skilltype[1] = 16;
			skilltype[2] = 24;
			break;
		case 8:
			skilltype[0] = 26;
			skilltype[1] = 27;
			skilltype[2] = 28;
			break;
		}

		return skilltype;
	}

	/// <summary>
	/// Returns {name, effect line} per skill id. Effect lines join a literal percentage or HP
	/// amount with language labels 31..35. Ids 0, 9, 17, 18 and 25 have empty text, and an id above
	/// 28 leaves both entries null.
	/// </summary>
	public string[] PlayerSkillText(int SkillNum){
		string[] text = new string[2];
		switch (SkillNum) {
		case 0:
			text[0] = string.Empty;
			text[1] = string.Empty;
			break;
		case 1:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(10);
			text[1] = "+200% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 2:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(11);
			text[1] = "+220% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 3:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(12);
			text[1] = "+150% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 4:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(13);
			text[1] = "+250% " + DataTableManager.Instance.GetLanguageData(31);
			break;
		case 5:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(14);
			text[1] = "+400% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 6:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(15);
			text[1] = "+300% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 7:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(16);
			text[1] = "+220% " + DataTableManager.Instance.GetLanguageData(31);
			break;
		case 8:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(17);
			text[1] = "+300% "+ DataTableManager.Instance.GetLanguageData(31);
			break;
			
		case 9:
			text[0] = string.Empty;
			text[1] = string.Empty;
			break;
		case 10:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(18);
			text[1] = "+100% "+ DataTableManager.Instance.GetLanguageData(31);
			break;
		case 11:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(19);
			text[1] = "+150% "+ DataTableManager.Instance.GetLanguageData(31);
			break;
		case 12:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(20);
			text[1] = "+200% "+ DataTableManager.Instance.GetLanguageData(31);
			break;
		case 13:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(21);
			text[1] = "+150% "+ DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(35);
			break;
		case 14:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(22);
			text[1] = DataTableManager.Instance.GetLanguageData(32) + " +20HP";
			break;
		case 15:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(23);
			text[1] = "+100% " + DataTableManager.Instance.GetLanguageData(31);
			break;
		case 16:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(24);
			text[1] = "+300% " + DataTableManager.Instance.GetLanguageData(31);
			break;
			
		case 17:
			text[0] = string.Empty;
			text[1] = string.Empty;
			break;
		case 18:
			text[0] = string.Empty;
			text[1] = string.Empty;
			break;
		case 19:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(25);
			text[1] = DataTableManager.Instance.GetLanguageData(32) + " +35HP";
			break;
		case 20:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(26);
			text[1] = DataTableManager.Instance.GetLanguageData(32) + " +40HP";
			break;
		case 21:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(27);
			text[1] = "+500% " + DataTableManager.Instance.GetLanguageData(31);
			break;
		case 22:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(28);
			text[1] = DataTableManager.Instance.GetLanguageData(33)+"(3Sec)";
			break;
		case 23:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(29);
			text[1] = "+250% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(35);
			break;
		case 24:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(30);
			text[1] = "+600% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 25:
			text[0] = string.Empty;
			text[1] = string.Empty;
			break;
			
		case 26:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(296);
			text[1] = "+210% " + DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		case 27:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(297);
			text[1] = "+500% " + DataTableManager.Instance.GetLanguageData(31);
			break;
		case 28:
			text[0] = string.Empty + DataTableManager.Instance.GetLanguageData(298);
			text[1] = "+210% "+ DataTableManager.Instance.GetLanguageData(31) + DataTableManager.Instance.GetLanguageData(34);
			break;
		}

		return text;
	}

	/// <summary>
	/// Uses the same ids as PlayerSkillText. Id 25 has a cooldown of 10 although its text is empty,
	/// and an id outside 0..28 gets 0.
	/// </summary>
	public float PlayerSkillCooldown(int SkillNum){
		float Cooldowntime = 0;
		switch (SkillNum) {
		case 0:
			Cooldowntime = 0f;
			break;
		case 1:
			Cooldowntime = 4f;
			break;
		case 2:
			Cooldowntime = 7f;
			break;
		case 3:
			Cooldowntime = 5f;
			break;
		case 4:
			Cooldowntime = 10f;
			break;
		case 5:
			Cooldowntime = 4f;
			break;
		case 6:
			Cooldowntime = 3f;
			break;
		case 7:
			Cooldowntime = 6f;
			break;
		case 8:
			Cooldowntime = 2f;
			break;
		case 9:
			Cooldowntime = 0f;
			break;
		case 10:
			Cooldowntime = 6f;
			break;
		case 11:
			Cooldowntime = 10f;
			break;
		case 12:
			Cooldowntime = 8f;
			break;
		case 13:
			Cooldowntime = 5f;
			break;
		case 14:
			Cooldowntime = 12f;
			break;
		case 15:
			Cooldowntime = 3f;
			break;
		case 16:
			Cooldowntime = 5f;
			break;
		case 17:
			Cooldowntime = 0f;
			break;
		case 18:
			Cooldowntime = 0f;
			break;
		case 19:
			Cooldowntime = 10f;
			break;
		case 20:
			Cooldowntime = 15f;
			break;
		case 21:
			Cooldowntime = 12f;
			break;
		case 22:
			Cooldowntime = 20f;
			break;
		case 23:
			Cooldowntime = 20f;
			break;
		case 24:
			Cooldowntime = 15f;
			break;
		case 25:
			Cooldowntime = 10f;
			break;
		case 26:
			Cooldowntime = 4f;
			break;
		case 27:
			Cooldowntime = 5f;
			break;
		case 28:
			Cooldowntime = 10f;
			break;
		}

		return Cooldowntime;
	}

	/// <summary>
	/// The price is 5 * (level + 1)^2 * rarity, then multiplied by 2 for levels 10..15, by 5 for
	/// 16..20, and by 10 above 20. For example, rarity 3 at level 10 gives 5 * 121 * 3 = 1815,
	/// doubled to 3630. Unlike the sell price, index 0 isn't special-cased and reads
	/// refArtifact[0].
	/// </summary>
	public int ArtipactPriceGet(int UgNum_, int UgLv_){
		int Price = 0;
		int rank = DataTableManager.Instance.refArtifact[UgNum_].ITEM_RARITY;

		Price = 5 * (UgLv_+1) * (UgLv_+1) * rank;

		if (UgLv_ < 10) {
		}else if(10<=UgLv_ && UgLv_<=15){
			Price*=2;
		}else if(15<UgLv_ && UgLv_<=20){
			Price*=5;
		}else {
			Price*=10;
		}

		return Price;
	}

	/// <summary>
	/// Indices 0 and 1 share one quadratic curve and indices 2 and 3 another, so level 4 of index 0
	/// costs 500 + 16 * 250 = 4500. Unknown indices cost 0.
	/// </summary>
	public int PlayerUpgradePriceGet(int UpgradeNum, int UpgradeLv){
		int Price = 0;

		switch(UpgradeNum){
		case 0:
			Price = 500 + UpgradeLv*UpgradeLv*250;
			break;
		case 1:
			Price = 500 + UpgradeLv*UpgradeLv*250;
			break;
		case 2:
			Price = 100 + UpgradeLv*UpgradeLv*150;
			break;
		case 3:
			Price = 100 + UpgradeLv*UpgradeLv*150;
			break;
		
		}

		return Price;
	}

	/// <summary>
	/// Index 0 gives 20 plus 4 per level. Index 1 gives 30 plus 3 per level, truncated, so level 5
	/// gives 45. Indices 2 and 3 use the same formula as their prices in PlayerUpgradePriceGet.
	/// </summary>
	public int PlayerUpgradeGet(int UpgradeNum, int UpgradeLv){
		int Value = 0;
		
		switch(UpgradeNum){
		case 0:
			Value = 20 + UpgradeLv*4;
			break;
		case 1:
			Value = 30 + (int)(UpgradeLv*0.1f*30);

			break;
		case 2:
			Value = 100 + UpgradeLv*UpgradeLv*150;
			break;
		case 3:
			Value = 100 + UpgradeLv*UpgradeLv*150;
			break;
		}
		
		return Value;
	}

	/// <summary>
	/// Returns {level, exp, hp, damage, block, dodge, critical}. The starting constants for hp
	/// through critical are all replaced below, so only the ammo sums and the weapon data decide
	/// them.
	/// </summary>
	public float[] PlayerAbilityGet(){

		float CharLv = Singleton<DataManager>.Instance.gameData.playerLevel;
		float CharExp = Singleton<DataManager>.Instance.gameData.playerExp;
		float Hp = 500;
		float Damage = 100;
		float Block =10;
		float Dodge = 0.5f;
		float Critical = 10f;

		int[] AmmoLv = Singleton<DataManager>.Instance.gameData.AmmoLv;
		
		// HP is 100 plus entry 1 of DataGetAmmo for each of the eight ammo slots, so AmmoLv needs
		// at least eight entries. Each term is truncated to int before it is added.
		Hp = 100 + (int)DataGetAmmo(0,AmmoLv[0])[1] + (int)DataGetAmmo(1,AmmoLv[1])[1] + (int)DataGetAmmo(2,AmmoLv[2])[1]
				+ (int)DataGetAmmo(3,AmmoLv[3])[1] + (int)DataGetAmmo(4,AmmoLv[4])[1] + (int)DataGetAmmo(5,AmmoLv[5])[1] 
				+ (int)DataGetAmmo(6,AmmoLv[6])[1] + (int)DataGetAmmo(7,AmmoLv[7])[1];
		
		// Block sums entry 0 of the same eight DataGetAmmo results, and Critical below sums entry
		// 2.
		Block = 0 + (int)DataGetAmmo(0, AmmoLv[0])[0] + (int)DataGetAmmo(1, AmmoLv[1])[0] + (int)DataGetAmmo(2, AmmoLv[2])[0] 
			+ (int)DataGetAmmo(3, AmmoLv[3])[0] + (int)DataGetAmmo(4, AmmoLv[4])[0] + (int)DataGetAmmo(5, AmmoLv[5])[0] 
				+ (int)DataGetAmmo(6, AmmoLv[6])[0] + (int)DataGetAmmo(7, AmmoLv[7])[0];
		
		Critical = 0 + (int)DataGetAmmo(0,AmmoLv[0])[2] + (int)DataGetAmmo(1,AmmoLv[1])[2] + (int)DataGetAmmo(2,AmmoLv[2])[2]
				+ (int)DataGetAmmo(3,AmmoLv[3])[2] + (int)DataGetAmmo(4,AmmoLv[4])[2] + (int)DataGetAmmo(5,AmmoLv[5])[2]
				+ (int)DataGetAmmo(6,AmmoLv[6])[2] + (int)DataGetAmmo(7,AmmoLv[7])[2];
		
		// Only the weapon in slot 0 counts. GetWeaponData takes (plus, index) in that order, and
		// its entries 0 and 1 become the damage and dodge values of the result.
		int WeaponIndex = Singleton<DataManager>.Instance.gameData.Sword_Index[0];
		int WeaponPlus = Singleton<DataManager>.Instance.gameData.Sword_Plus[0];
		float weaponDamage = DataTableManager.Instance.GetWeaponData(WeaponPlus, WeaponIndex)[0];
		float weaponAtSpeed = DataTableManager.Instance.GetWeaponData(WeaponPlus, WeaponIndex)[1];
		Damage = weaponDamage;
		Dodge = weaponAtSpeed;

		float[] PlayerAbility = new float[7];
		PlayerAbility[0] = CharLv;
		PlayerAbility[1] = CharExp;
		PlayerAbility[2] = Hp;
		PlayerAbility[3] = Damage;
		PlayerAbility[4] = Block;
		PlayerAbility[5] = Dodge;
		PlayerAbility[6] = Critical;
		
		return PlayerAbility;
	}

	/// <summary>
	/// Ammo 0..7 map to language entries 179..186. Any other number gives an empty string.
	/// </summary>
	public string DataGetAmmoName(int AmmoNum){
		string AmmoName = string.Empty;
		switch (AmmoNum) {
		case 0:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(179);
			break;
		case 1:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(180);
			break;
		case 2:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(181);
			break;
		case 3:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(182);
			break;
		case 4:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(183);
			break;
		case 5:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(184);
			break;
		case 6:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(185);
			break;
		case 7:
			AmmoName = string.Empty+ DataTableManager.Instance.GetLanguageData(186);
			break;
		}


		return AmmoName;
	}
	
	/// <summary>
	/// Returns ten entries in the order attack, hp, block, dodge, sword attack, sword block,
	/// critical, heal, boss, stage. Only the entry matching the artifact's type holds the
	/// GetArtiDataValue result, so a type 3 artifact worth 30 gives {0, 0, 30, 0, ...}. Index 0,
	/// which marks an empty slot, and any type outside 1..10 give all zeros.
	/// </summary>
	public float[] DataGetArtipack(int Artipact_Num_, int Artipact_Lv){
		
		float[] Artipact_Value_Number = new float[10];
		float PlayerAmmo_Atk = 0;
		float PlayerAmmo_Hp = 0;
		float PlayerAmmo_Block = 0;
		float PlayerAmmo_Dodge = 0;
		float PlayerAmmo_Sword_Atk = 0;
		float PlayerAmmo_Sword_Block = 0;
		float PlayerAmmo_Critical = 0;
		float PlayerAmmo_HP_heal = 0;
		float PlayerAmmo_ATK_Boss_Per = 0;
		float PlayerAmmo_ATK_Stage_Per = 0;

		int ARTIPACK_TYPE = 0;

		if (Artipact_Num_ != 0){
			ARTIPACK_TYPE = DataTableManager.Instance.refArtifact[Artipact_Num_].ITME_TYPE;
		}

		int main_value_ = GetArtiDataValue(Artipact_Num_, Artipact_Lv);
		switch (ARTIPACK_TYPE){
		case 0  :   // 없음
			break;
		case 1  :   // 공격력
			PlayerAmmo_Atk = main_value_;
			break;
		case 2  :   // 체력
			PlayerAmmo_Hp = main_value_;
			break;
		case 3  :   // 막기
			PlayerAmmo_Block = main_value_;
			break;
		case 4  :   // 피하기
			PlayerAmmo_Dodge = main_value_;
			break;
		case 5  :   // 검 위력증가
			PlayerAmmo_Sword_Atk = main_value_;
			break;
		case 6  :   // 검 막기
			PlayerAmmo_Sword_Block = main_value_;
			break;
		case 7  :   // 치명타
			PlayerAmmo_Critical = main_value_;
			break;
		case 8  :   // 체력 회복 확률
			PlayerAmmo_HP_heal = main_value_;
			break;
		case 9  :   // 보스 데미지
			PlayerAmmo_ATK_Boss_Per = main_value_;
			break;
		case 10  :   // 잡수 데미지
			PlayerAmmo_ATK_Stage_Per = main_value_;
			break;
			
		}
		
		Artipact_Value_Number[0] = PlayerAmmo_Atk ;
		Artipact_Value_Number[1] = PlayerAmmo_Hp ;
		Artipact_Value_Number[2] = PlayerAmmo_Block ;
		Artipact_Value_Number[3] = PlayerAmmo_Dodge ;
		Artipact_Value_Number[4] = PlayerAmmo_Sword_Atk ;
		Artipact_Value_Number[5] = PlayerAmmo_Sword_Block ;
		Artipact_Value_Number[6] = PlayerAmmo_Critical ;
		Artipact_Value_Number[7] = PlayerAmmo_HP_heal ;
		Artipact_Value_Number[8] = PlayerAmmo_ATK_Boss_Per ;
		Artipact_Value_Number[9] = PlayerAmmo_ATK_Stage_Per ;


		return Artipact_Value_Number;
	}
	
	/// <summary>
	/// Adds the DataGetArtipack arrays of the three equipped slots, Artifact_Inven[0..2], together
	/// with their levels, entry by entry.
	/// </summary>
	public float[] DataGetArtipackMix(){
		
		float[] Artipact_Value_Number = new float[10];
		float PlayerAmmo_Atk = 0;
		float PlayerAmmo_Hp = 0;
		float PlayerAmmo_Block = 0;
		float PlayerAmmo_Dodge = 0;
		float PlayerAmmo_Sword_Atk = 0;
		float PlayerAmmo_Sword_Block = 0;
		float PlayerAmmo_Critical = 0;
		float PlayerAmmo_HP_heal = 0;
		float PlayerAmmo_ATK_Boss_Per = 0;
		float PlayerAmmo_ATK_Stage_Per = 0;
		
		float[] Total_Number = new float[10];
		// Each pass recomputes all three arrays and keeps only entry i, so one call makes 30
		// DataGetArtipack calls for the same sums that three calls would give.
		for (int i = 0; i < Total_Number.Length; i++) {
			Total_Number[i] = DataGetArtipack (Singleton<DataManager>.Instance.gameData.Artifact_Inven [0], Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv [0]) [i]
			+ DataGetArtipack (Singleton<DataManager>.Instance.gameData.Artifact_Inven [1], Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv [1]) [i] 
			+ DataGetArtipack (Singleton<DataManager>.Instance.gameData.Artifact_Inven [2], Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv [2]) [i];
		}
		
		PlayerAmmo_Atk = Total_Number [0];
		PlayerAmmo_Hp = Total_Number [1];
		PlayerAmmo_Block = Total_Number [2];
		PlayerAmmo_Dodge = Total_Number [3];
		PlayerAmmo_Sword_Atk = Total_Number [4];
		PlayerAmmo_Sword_Block = Total_Number [5];
		PlayerAmmo_Critical = Total_Number [6];
		PlayerAmmo_HP_heal = Total_Number [7];
		PlayerAmmo_ATK_Boss_Per = Total_Number [8];
		PlayerAmmo_ATK_Stage_Per = Total_Number [9];
		
		Artipact_Value_Number[0] = PlayerAmmo_Atk ;
		Artipact_Value_Number[1] = PlayerAmmo_Hp ;
		Artipact_Value_Number[2] = PlayerAmmo_Block ;
		Artipact_Value_Number[3] = PlayerAmmo_Dodge ;
		Artipact_Value_Number[4] = PlayerAmmo_Sword_Atk ;
		Artipact_Value_Number[5] = PlayerAmmo_Sword_Block ;
		Artipact_Value_Number[6] = PlayerAmmo_Critical ;
		Artipact_Value_Number[7] = PlayerAmmo_HP_heal ;
		Artipact_Value_Number[8] = PlayerAmmo_ATK_Boss_Per ;
		Artipact_Value_Number[9] = PlayerAmmo_ATK_Stage_Per ;
		
		
		return Artipact_Value_Number;
	}

	/// <summary>
	/// Returns {attack, hp, critical, upgrade price} for an ammo slot at a level. Stats grow
	/// linearly, so slot 4 at level 3 gives 40 attack and 40 hp, and the price grows with the
	/// square of the level. An unknown slot gives zero stats and a zero price.
	/// </summary>
	public float[] DataGetAmmo(int Ammonum, int AmmoLv){
		
		float Ammo_Atk = 0;
		float Ammo_Hp = 0;
		float Ammo_Critical = 0;
		float Ammo_Price_Upgrade = 0;
		
		switch (Ammonum) {
		case 0:
			Ammo_Atk = 0;
			Ammo_Hp = 0;
			Ammo_Critical = 3 + 3 * AmmoLv;
			Ammo_Price_Upgrade = 100 + AmmoLv*AmmoLv*30;
			break;
		case 1:
			Ammo_Atk = 8 + 8*AmmoLv;
			Ammo_Hp = 3 + 3*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		case 2:
			Ammo_Atk = 0;
			Ammo_Hp = 0;
			Ammo_Critical = 5 + 5*AmmoLv;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		case 3:
			Ammo_Atk = 6 + 6 * AmmoLv;
			Ammo_Hp = 1+ 1*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		case 4:
			Ammo_Atk = 10 + 10*AmmoLv;
			Ammo_Hp = 10 + 10*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 200 + AmmoLv*AmmoLv*80;
			break;
		case 5:
			Ammo_Atk = 10 + 10*AmmoLv;
			Ammo_Hp = 4 + 4*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		case 6:
			Ammo_Atk = 8 + 8*AmmoLv;
			Ammo_Hp = 3 + 3*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		case 7:
			Ammo_Atk = 8 + 8*AmmoLv;
			Ammo_Hp = 2 + 2*AmmoLv;
			Ammo_Critical = 0;
			Ammo_Price_Upgrade = 130 + AmmoLv*AmmoLv*35;
			break;
		}

		// The price is then scaled by level band: x2 for 60..69, x3 for 70..79, x5 for 80..89, x10
		// for 90..99 and x20 from 100. For example, slot 1 at level 65 gives 130 + 4225 * 35 =
		// 148005, doubled to 296010.
		if (AmmoLv < 60) {
		}else if(60<=AmmoLv && AmmoLv<70){
			Ammo_Price_Upgrade *= 2;
		}else if(70<=AmmoLv && AmmoLv<80){
			Ammo_Price_Upgrade *= 3;
		}else if(80<=AmmoLv && AmmoLv<90){
			Ammo_Price_Upgrade *= 5;
		}else if(90<=AmmoLv && AmmoLv<100){
			Ammo_Price_Upgrade *= 10;
		}else{
			Ammo_Price_Upgrade *= 20;
		}
		
		float[] Ammo_Value = new float[4];
		Ammo_Value [0] = Ammo_Atk;
		Ammo_Value [1] = Ammo_Hp;
		Ammo_Value [2] = Ammo_Critical;
		Ammo_Value [3] = Ammo_Price_Upgrade;
		
		return Ammo_Value;
	}

	/// <summary>
	/// Returns two random amounts for an item grade. Unity's int Random.Range excludes its max, so
	/// grade 0 yields 1 or 2, and grade 5 yields 10..29 and 3..9. Only grades 4 and 5 give a
	/// nonzero second amount, and unknown grades give {0, 0}.
	/// </summary>
	public int[] DataGet_Key_Break(int itemgrade_){
		int[] getvalue = new int[2];
		switch (itemgrade_) {
		case 0:
			getvalue[0] = Random.Range(1,3);
			getvalue[1] = 0;
			break;
		case 1:
			getvalue[0] = Random.Range(2,6);
			getvalue[1] = 0;
			break;
		case 2:
			getvalue[0] = Random.Range(3,12);
			getvalue[1] = 0;
			break;
		case 3:
			getvalue[0] = Random.Range(5,16);
			getvalue[1] = 0;
			break;
		case 4:
			getvalue[0] = Random.Range(7,20);
			getvalue[1] = Random.Range(0,4);
			break;
		case 5:
			getvalue[0] = Random.Range(10,30);
			getvalue[1] = Random.Range(3,10);
			break;
		default : break;
		}
		
		return getvalue;
	}
	

	/// <summary>
	/// Draws weapon numbers until one has the wanted rarity. errorcut is checked after each draw,
	/// and when it reaches 0 on the 1001st pass, the method returns 1 whatever that draw held. So a
	/// grade with no weapons costs 1001 draws and returns 1.
	/// </summary>
	public int GetWeaponNumber_withGrade(int Grade_Num){
		int errorcut = 1000;
		bool is_loop = true;
		int returnNum = 0;
		while(is_loop){
			int WeaponNumber = Random.Range(1,(MaxWeaponNumber + 1));
			if(DataTableManager.Instance.refWeapon[WeaponNumber].ITEM_RARITY == Grade_Num){
				returnNum = WeaponNumber;
				is_loop = false;
			}
			if(errorcut <= 0){
				Debug.Log ("Unlimit Bug");
				returnNum = 1;
				is_loop = false;
			}
			errorcut -= 1;
		}
		return returnNum;
	}

	/// <summary>
	/// Artifact types 0..10 map to language entries 49..59. Any other value gives an empty string.
	/// </summary>
	public string GetArtifactData_String(int Artifact_Num){
		string returnstring = string.Empty;
		switch (Artifact_Num) {
		case 0:
			returnstring = DataTableManager.Instance.GetLanguageData(49);
			break;
		case 1:
			returnstring = DataTableManager.Instance.GetLanguageData(50);
			break;
		case 2:
			returnstring = DataTableManager.Instance.GetLanguageData(51);
			break;
		case 3:
			returnstring = DataTableManager.Instance.GetLanguageData(52);
			break;
		case 4:
			returnstring = DataTableManager.Instance.GetLanguageData(53);
			break;
		case 5:
			returnstring = DataTableManager.Instance.GetLanguageData(54);
			break;
		case 6:
			returnstring = DataTableManager.Instance.GetLanguageData(55);
			break;
		case 7:
			returnstring = DataTableManager.Instance.GetLanguageData(56);
			break;
		case 8:
			returnstring = DataTableManager.Instance.GetLanguageData(57);
			break;
		case 9:
			returnstring = DataTableManager.Instance.GetLanguageData(58);
			break;
		case 10:
			returnstring = DataTableManager.Instance.GetLanguageData(59);
			break;
		}
		return returnstring;
	}

	/// <summary>
	/// Starts from the table's ITEM_PERSENT base. Most types add 10% of the base per level,
	/// truncated, so base 20 at level 5 gives 20 + 10 = 30. Type 4 adds 1 per level, and type 8
	/// adds half the level truncated (+2 at level 5). Types 9 and 10, and index 0, give 0.
	/// </summary>
	public int GetArtiDataValue(int artinum_, int artilv_){
		int returnNum = 0;
		int base_value_ = 0;
		int value_type_ = 0;
		if (artinum_ != 0) {
			base_value_ = DataTableManager.Instance.refArtifact [artinum_].ITEM_PERSENT;
			value_type_ = DataTableManager.Instance.refArtifact [artinum_].ITME_TYPE;
		}
		switch (value_type_) {
		case 0:  // 없음
			returnNum = 0;
			break;  
		case 1: // 공격력
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 2:  // 체력
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 3:  // 막기
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 4:  // 피하기
			returnNum = base_value_ + artilv_;
			break; 
		case 5:  // 검 위력증가
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 6:  // 검 막기
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 7:  // 치명타
			returnNum = base_value_ + (int)(base_value_ * 0.1f*artilv_);
			break; 
		case 8:  // 체력 회복 확률
			returnNum = base_value_ + (int)(artilv_ * 0.5f);
			break; 
		case 9:  // 보스 데미지
			returnNum = 0;
			break; 
		case 10:  // 잡수 데미지
			returnNum = 0;
			break; 

		default :break;
		}
		return returnNum;
	}

	/// <summary>
	/// Scans all 60 slots, and StopBack keeps the first slot whose Artifact_Index is 0. If no slot
	/// is empty it also returns 0, the same result as when slot 0 is the first empty slot.
	/// </summary>
	public int GetArtipactEmptyInvennum(){
		int EmptyNum = 0;
		bool StopBack = false;
		for (int i = 0; i < 60; i++) {
			if (Singleton<DataManager>.Instance.gameData.Artifact_Index [i] == 0 &&StopBack == false) {
				EmptyNum = i;
				StopBack = true;
			}
		}

		return EmptyNum;
	}
	

	/// <summary>
	/// Rolls 0..99, and the draw then comes from GETARTIPACK_GRADE at the chosen grade. With
	/// main_Plus_ at 0 the bands don't move: rolls 95..99 give grade 3 (5%), 70..94 give grade 2
	/// (25%), and 0..69 give grade 1 (70%).
	/// </summary>
	public int BUYARTIPACK_SLIVER(){
		int GRADE_RETRUN = 0;
		float[] Player_Status_ = instance.PlayerAbilityGet ();
		float[] Artipack_Status_ = instance.DataGetArtipackMix ();
		int main_Plus_ = 0;
		
		int Abilitynum = 70;
		int extraValue = 25;
		int extraValue2 = 5;

		extraValue += (int)(extraValue*main_Plus_*0.01f);
		extraValue2+= (int)(extraValue2*main_Plus_*0.005f);
		int RankPer = Random.Range (0, 100);
		if (RankPer >= 100-extraValue2) {
			GRADE_RETRUN = 3;
		}else if(RankPer >= 100-extraValue2-extraValue && RankPer<100-extraValue2){
			GRADE_RETRUN = 2;
		}else{
			GRADE_RETRUN = 1;
		}
		
		return GETARTIPACK_GRADE (GRADE_RETRUN);
	}

	/// <summary>
	/// Same scheme over grades 3..5 with a 3-point top band. Rolls 97..99 give grade 5 (3%), 72..96
	/// give grade 4 (25%), and 0..71 give grade 3 (72%).
	/// </summary>
	public int BUYARTIPACK_GOLD(){
		int GRADE_RETRUN = 0;
		float[] Player_Status_ = instance.PlayerAbilityGet ();
		float[] Artipack_Status_ = instance.DataGetArtipackMix ();
		int main_Plus_ = 0;
		
		Debug.Log ("PLUS PERSENT = "+ main_Plus_);
		int Abilitynum = 72;
		int extraValue = 25;
		int extraValue2 = 3;

		extraValue += (int)(extraValue*main_Plus_*0.01f);
		extraValue2+= (int)(extraValue2*main_Plus_*0.005f);
		int RankPer = Random.Range (0, 100);
		Debug.Log ("RANK NUMBER = "+ RankPer);

		if (RankPer >= 100-extraValue2) {
			GRADE_RETRUN = 5;
		}else if(RankPer >= 100-extraValue2-extraValue && RankPer<100-extraValue2){
			GRADE_RETRUN = 4;
		}else{
			GRADE_RETRUN = 3;
		}
		
		return GETARTIPACK_GRADE (GRADE_RETRUN);
	}

	/// <summary>
	/// Same bounded draw loop as GetWeaponNumber_withGrade, over artifact numbers
	/// 1..MaxArtifactNumber. After 1001 passes it returns 1.
	/// </summary>
	public int GETARTIPACK_GRADE(int Grade_Num_){
		int errorcut = 1000;
		bool is_loop = true;
		int returnNum = 0;
		while(is_loop){
			int ArtipackNumber = Random.Range(1,(MaxArtifactNumber + 1));
			if(DataTableManager.Instance.refArtifact[ArtipackNumber].ITEM_RARITY == Grade_Num_){
				returnNum = ArtipackNumber;
				is_loop = false;
			}
			if(errorcut <= 0){
				Debug.Log ("Unlimit Bug");
				returnNum = 1;
				is_loop = false;
			}
			errorcut -= 1;
		}
		return returnNum;
	}

	// 뽑기에서 Weapon 레어확률 정하기
	public int GET_PERSENT_DRAW_WEAPON(int star_g_){
		int returnNum = 0;
		// 1 하한,2 중하,3 중상,4 상급, 5 특급
		switch (star_g_) {
		case 1:
			returnNum = 0;
			break;
		case 2:
			returnNum = 6040;
			break;
		case 3:
			returnNum = 3650;
			break;
		case 4:
			returnNum = 300;
			break;
		case 5:
			returnNum = 10; 
			break;
		}
		return returnNum;
	}


	/// <summary>
	/// Rolls 1..10000 and tests bands from the top down. With the weights above, 9990..10000 gives
	/// grade 5 (11 values), 9690..9989 gives grade 4 (300), 6040..9689 gives grade 3 (3650), and
	/// 1..6039 gives grade 2. Grade 1 is never returned.
	/// </summary>
	public int GETWEAPON_GRADE_WITHGEM(){
		int Grade_Num_ = 2;
		float[] Player_Status_ = instance.PlayerAbilityGet ();
		float[] Artipack_Status_ = instance.DataGetArtipackMix ();
		int main_Plus_ = 0;

		int Persent_2 = GET_PERSENT_DRAW_WEAPON (2);
		int Persent_3 = GET_PERSENT_DRAW_WEAPON (3);
		int Persent_4 = GET_PERSENT_DRAW_WEAPON (4);
		int Persent_5 = GET_PERSENT_DRAW_WEAPON (5);

		Persent_4 += (int)(Persent_4*main_Plus_*0.01f);
		Persent_5 += (int)(Persent_5*main_Plus_*0.005f);
	
		int RankPer = Random.Range (1, 10001);

		if (RankPer >= 10000-Persent_5) {
			Grade_Num_ = 5;
		}else if(RankPer >= 10000-Persent_5-Persent_4 && RankPer<10000-Persent_5){
			Grade_Num_ = 4;
		}else if(RankPer >= 10000-Persent_5-Persent_4-Persent_3 && RankPer<10000-Persent_5-Persent_4){
			Grade_Num_ = 3;
		}else if(RankPer < (10000-Persent_5-Persent_4-Persent_3)){
			Grade_Num_ = 2;
		}
		
		return Grade_Num_;
	}

	/// <summary>
	/// Splits the seconds into hours, minutes and seconds, pads each to two digits, but returns
	/// only minutes:seconds, so 3725 becomes "02:05" and the hour is dropped. Zero or negative
	/// input returns "0:00".
	/// </summary>
	public string SecondToTime(int getsec){
		string timeText;
		string time_h, time_m, time_s;
		int hour_ = getsec / (3600);
		int min_ = (getsec - 3600 * hour_) / 60;
		int sec_ = getsec - hour_ * 3600 - min_ * 60;
		
		if (hour_ < 10) {
			time_h = "0" + hour_;
		}else{
			time_h = hour_.ToString ();
		}
		if (min_ < 10) {
			time_m = "0" + min_;
		}else{
			time_m = min_.ToString ();
		}
		if (sec_ < 10) {
			time_s = "0" + sec_;
		}else{
			time_s = sec_.ToString ();
		}

		if (getsec <= 0) {
			timeText = "0:00";
		}else{
			timeText = time_m + ":" + time_s;
		}

		return timeText;
	}

	/// <summary>
	/// Same split, with hours shown, so 3725 becomes "01:02:05". Hours of 100 or more show all
	/// their digits, and zero or negative input returns "0:00".
	/// </summary>
	public string SecondToTime_3(int getsec){
		string timeText;
		string time_h, time_m, time_s;
		int hour_ = getsec / (3600);
		int min_ = (getsec - 3600 * hour_) / 60;
		int sec_ = getsec - hour_ * 3600 - min_ * 60;
		
		if (hour_ < 10) {
			time_h = "0" + hour_;
		}else{
			time_h = hour_.ToString ();
		}
		if (min_ < 10) {
			time_m = "0" + min_;
		}else{
			time_m = min_.ToString ();
		}
		if (sec_ < 10) {
			time_s = "0" + sec_;
		}else{
			time_s = sec_.ToString ();
		}
		
		if (getsec <= 0) {
			timeText = "0:00";
		}else{
			timeText = time_h + ":" + time_m + ":" + time_s;
		}
		
		return timeText;
	}

	/// <summary>
	/// "#,###" inserts the current culture's group separators, so 1234567 becomes "1,234,567", and
	/// fractions are rounded to whole numbers. For 0 this format prints nothing, which is why the
	/// result is replaced with "0".
	/// </summary>
	public string Get_String_Number_Gold(double gold_numb_){
		string returnstring = string.Empty;
		returnstring = string.Format("{0:#,###}", gold_numb_);

		if (gold_numb_ == 0) {
			returnstring = "0";
		}

		return returnstring; 
	}
}
