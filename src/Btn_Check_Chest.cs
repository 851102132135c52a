/*
 * Shows a buy button fully opaque when the player holds at least NeedGem scrolls of one grade, and
 * at 40% alpha otherwise. The star field, from 1 to 5, selects Scroll_Normal through
 * Scroll_Legend. The value is read on the first Start, on each later re-enable and about once per
 * second in Update, so the sprite tracks counts that change while the button is shown.
 */
using UnityEngine;

public class Btn_Check_Chest : MonoBehaviour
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
        if (StartBool != true)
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

        // Star 0 or any value above 5 matches no case, so Value_Now keeps its last value, which is
        // 0 until a case matches.
        switch (star)
        {
            case 1:
                Value_Now = DataManager.Instance.gameData.Scroll_Normal;
                break;
            case 2:
                Value_Now = DataManager.Instance.gameData.Scroll_Magic;
                break;
            case 3:
                Value_Now = DataManager.Instance.gameData.Scroll_Rare;
                break;
            case 4:
                Value_Now = DataManager.Instance.gameData.Scroll_Unique;
                break;
            case 5:
                Value_Now = DataManager.Instance.gameData.Scroll_Legend;
                break;
        }

        CheckBtn();
    }

    void Update()
    {
        // Stream_Time must pass Time_Repeat (1 second) before a refresh. The reset to zero drops
        // the overshoot.
        if (Time_Repeat < Stream_Time)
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
        if (Value_Need <= Value_Now)
        {
            Sprite_Btn_Buy.alpha = 1f;
        }
        else
        {
            Sprite_Btn_Buy.alpha = 0.4f;
        }
    }
}
