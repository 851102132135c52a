/*
 * Dims a buy button to 40% alpha when the player's key count is below NeedGem and shows it fully
 * opaque otherwise. The star field picks which key count is read, either s_key or g_key. The check
 * runs on the first Start, on every later re-enable, and about once per second from Update, so the
 * button follows counts changed elsewhere.
 */
using UnityEngine;

public class Btn_Check_Artipact : MonoBehaviour
{
    public int star;

    public int NeedGem;

    public bool Bool_Repeat;

    private bool StartBool;

    public UISprite Sprite_Btn_Buy;

    private float Time_Repeat = 1f;
    private float Stream_Time = 0f;

    private int Value_Need = 0;
    private int Value_Now = 0;

    private int index_need;

    void Start()
    {
        if(StartBool != true)
        {
            SetUI();
            StartBool = true;
        }
    }

    private void OnEnable()
    {
        if (StartBool == true)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        Value_Need = NeedGem;

        // A star other than 0 or 1 leaves Value_Now at its previous value, which is 0 before any
        // match.
        switch (star)
        {
            case 0:
                Value_Now = DataManager.Instance.gameData.s_key;
                break;
            case 1:
                Value_Now = DataManager.Instance.gameData.g_key;
                break;
        }

        CheckBtn();
    }

    void Update()
    {
        // The refresh fires once more than 1 second has built up. The reset to zero drops any
        // extra time instead of carrying it over.
        if(Time_Repeat < Stream_Time)
        {
            SetUI();
            Stream_Time = 0f;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }
    }

    void CheckBtn()
    {
        // Equal counts pass, so needing 5 with 5 held shows the button at full alpha.
        if(Value_Need <= Value_Now)
        {
            Sprite_Btn_Buy.alpha = 1f;
        }
        else
        {
            Sprite_Btn_Buy.alpha = 0.4f;
        }
    }

}
