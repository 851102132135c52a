/*
 * Renders one gem-priced upgrade row: level, current and next value, price, and whether it is
 * affordable or maxed. SetUI re-reads saved data in Start, on each later enable, and about once
 * per second through Update.
 */
using UnityEngine;

public class Btn_Upgrade_Gem : MonoBehaviour {
	public int Numb = 0;
	bool StartBool = false;
	public UILabel Label_Name;
	public UILabel Label_Infor;
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value;
	float Time_Repeat =1.0f;
	float Stream_Time=0;
	public UISprite Sprite_Upgrade;
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	int This_Lv;
	double Value_Need;
	double Value_Now;
	string f_string;
	string b_string;
	float Now_Data;
	float Next_Data;
	void Start(){
		if (!StartBool) {	
			SetUI ();
			StartBool = true;
		}
	}
	/// <summary>
	/// On first activation OnEnable runs before Start, so StartBool leaves that first refresh to
	/// Start and only later re-enables refresh here.
	/// </summary>
	void OnEnable(){
		if (StartBool) {
			SetUI ();
		}
	}
	void SetUI(){
		This_Lv = Singleton<DataManager>.Instance.gameData.Upgrade_Ability_Lv [Numb];
		Value_Need = DataBaseScript.instance.GetData_Price_Upgrade_Gem (Numb, This_Lv);
		Value_Now = Singleton<DataManager>.Instance.gameData.gem ;
		f_string = DataBaseScript.instance.GetString_Upgrade_Gem_FB(Numb)[0];
		b_string = DataBaseScript.instance.GetString_Upgrade_Gem_FB(Numb)[1];
		Now_Data = DataBaseScript.instance.GetData_Upgrade_Gem (Numb, This_Lv);
		Next_Data = DataBaseScript.instance.GetData_Upgrade_Gem (Numb, This_Lv + 1);
		// With f_string "+", b_string "%", values 10 and 12, this gives "+10% -> " then the color
		// tag and "+12%".
		Label_Value.text = f_string + Now_Data + b_string + " -> [99ff00]" + f_string + Next_Data + b_string;
		Label_UpgradePrice.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Value_Need);
		Label_Lv.text = "+" + This_Lv;

		// Once the level reaches the maximum, the next value is dropped from the label and the Max
		// button replaces the upgrade button.
		if(DataBaseScript.instance.GetData_MaxLv_Upgrade_Gem(Numb) > This_Lv){
			Btn_Upgrade.SetActive(true);
			Btn_Upgrade.SendMessage("SetNum",Numb, SendMessageOptions.DontRequireReceiver);
			Btn_Max.SetActive(false);
		}
		else{
			Btn_Upgrade.SetActive(false);
			Btn_Max.SetActive(true);
			Label_Value.text =  "[99ff00]" + f_string + Now_Data + b_string;
		}
		CheckBtn ();
	}
	void Update(){
		// Stream_Time sums frame time; after it passes Time_Repeat (1 s) the row refreshes and the
		// timer restarts.
		if (Time_Repeat < Stream_Time) {
			SetUI ();
			Stream_Time = 0.0f;
		} else {
			Stream_Time += Time.deltaTime;	
		}
	}
	void CheckBtn(){
		// A price at or below the held gems draws the sprite opaque, otherwise at 0.4 alpha.
		if (Value_Need <= Value_Now) {
			Sprite_Upgrade.alpha = 1.0f;
		} else {
			Sprite_Upgrade.alpha =0.4f;
		}
	}
}
