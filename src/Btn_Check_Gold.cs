/*
 * Fades the buy button to 0.4 alpha when saved gold is below the required amount and shows it
 * fully when there is enough. Despite its name, NeedGem holds the gold cost here. The check runs
 * on the first Start, on each later OnEnable and about once per second from Update.
 */
using UnityEngine;

public class Btn_Check_Gold : MonoBehaviour
{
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
        Value_Now = DataManager.Instance.gameData.gold;

        CheckBtn();
    }

    void Update()
    {
        // Accumulates scaled frame time, so a 1.5 time scale refreshes after about 0.67 real
        // seconds.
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
