/*
 * Drives the mine screen from state shared through the MineManager singleton. On start it matches
 * the miner animation and hit effect to Mine_Active and shows the tab picked by State_Mine. Every
 * frame, SetUI refreshes the labels and swaps the start and collect buttons. tostart sets
 * Mine_Active. GetGem adds the gathered count to the saved gem and player_potion values, saves
 * them, and resets the mine's counters.
 */
using UnityEngine;

public class Mine_Script : MonoBehaviour {



    /// <summary>
    /// SetUI_UI_FLAME reads indexes 0 and 1 of UI_ALL and of Sprite_Btn. Both arrays need at least
    /// two elements.
    /// </summary>
    public GameObject[] UI_ALL;

    public UISprite[] Sprite_Btn;


    /// <summary>
    /// Only 0 and 1 pick a tab. Any other value leaves the panels and tints as they were.
    /// </summary>
    public int State_Mine;

    public GameObject BTN_START;
    public GameObject BTN_GETGEM;


    public UILabel LABEL_GETGEM;
    public UILabel LABEL_REGENGEM;
    public UILabel LABEL_MAXGEM;



    public Animator MinerAni;
    public GameObject FX_HIT_STONE;
    // Use this for initialization
    void Start () {
        State_Mine = 0;

        if (MineManager.Instance.Mine_Active)
        {
            MinerAni.SetBool("Work", true);
            FX_HIT_STONE.SetActive(true );
        }
        else
        {
            MinerAni.SetBool("Work", false);
            FX_HIT_STONE.SetActive(false);
        }
        FrameManager.instance.SetFrame();
        SetUI_UI_FLAME();
    }

    // Update is called once per frame
    void Update() {
        SetUI();
    }

	private void tostart () {

        EffectManager.instance.AudioPlay(0);
        MineManager.Instance.Mine_Active = true;

        MinerAni.SetBool("Work", true);
        FX_HIT_STONE.SetActive(true);



    }


	private void GetGem () {
        // With nothing gathered, the method does nothing: the mine keeps running and no sound
        // plays.
        if (MineManager.Instance.GetGem >= 1)
        {

            // Loads, adds, then saves, so the additions go to the loaded record and are written
            // back by SaveData.
            Singleton<DataManager>.Instance.LoadData();
            EffectManager.instance.AudioPlay(1);

            MineManager.Instance.Mine_Active = false;

            //ADD GEM   
            Singleton<DataManager>.Instance.gameData.gem += MineManager.Instance.GetGem;
            // player_potion goes up by the same amount as gem.
            Singleton<DataManager>.Instance.gameData.player_potion += MineManager.Instance.GetGem;
            

            Singleton<DataManager>.Instance.SaveData();
            // The message is built before GetGem is cleared, so it shows the amount collected.
            // Clearing first would print "+0".
            EffectManager.instance.SystemMessage_gem("+" + MineManager.Instance.GetGem);
            // Clears the count, the full flag and the "MineGem" pref together, so all three agree
            // that the mine is empty.
            MineManager.Instance.GetGem = 0;
            MineManager.Instance.CheckMineFull = false;
                PlayerPrefs.SetInt("MineGem", 0);
            MinerAni.SetBool("Work", false);
            FX_HIT_STONE.SetActive(false);

        }
    }

	private void BTN_T_Change (int tabIndex) {

        EffectManager.instance.AudioPlay(0);
        State_Mine = tabIndex;
        SetUI_UI_FLAME();
    }

    void SetUI_UI_FLAME () {

        switch (State_Mine)
        {
            case 0:              
                UI_ALL[0].SetActive(true);
                UI_ALL[1].SetActive(false);

                Sprite_Btn[0].color = Color.green;
                Sprite_Btn[1].color = Color.white;
                break;
            case 1:
                UI_ALL[0].SetActive(false);
                UI_ALL[1].SetActive(true);

                Sprite_Btn[0].color = Color.white;
                Sprite_Btn[1].color = Color.green;
                break;
                

        }
    }


    void SetUI () {
        // Exact equality: red only when GetGem equals MaxGetGem.
        if (MineManager.Instance.MaxGetGem == MineManager.Instance.GetGem)
        {
            LABEL_GETGEM.color = Color.red;
        }
        else {
            LABEL_GETGEM.color = Color.white;
        }

        // The casts truncate, so 12.7 and 30.0 show as "12/30s".
        LABEL_REGENGEM.text = ((int)MineManager.Instance.StreamInterval) + "/" + ((int)MineManager.Instance.GetInterval) + "s";
        LABEL_MAXGEM.text = "Max(" + MineManager.Instance.MaxGetGem + ")";


        if (MineManager.Instance.Mine_Active)
        {
            BTN_START.SetActive(false);
            BTN_GETGEM.SetActive(true);
            // The count text changes only while the mine is active. When it is idle, the label
            // keeps its last value.
            LABEL_GETGEM.text = "" + MineManager.Instance.GetGem;
        }
        else
        {
            BTN_START.SetActive(true);
            BTN_GETGEM.SetActive(false);
        }

	}

    private void tolobby () {
		// Unity's legacy scene load, by scene name.
		Application.LoadLevel ("3_Lobby");
	}
}
