/*
 * Keeps countdown timers that gate rewards, saved in PlayerPrefs, and a boss-raid ticket counter
 * that refills over time. Awake publishes the static instance and keeps the object across scene
 * loads. Start loads the saved timers and ticket count, then reads the ticket cap and refill
 * interval from DataBaseScript. Update counts every running timer down by frame time; when one
 * reaches zero it is marked ready, the loaded shop scene's video button is refreshed, and the
 * timers are saved. Every Save_Term seconds the timers and ticket state are written out.
 */
using UnityEngine;

public class DataStream_DALTERIO : MonoBehaviour 
{
    public static DataStream_DALTERIO instance;
    /// <summary>
    /// Seconds left per slot. Only slots 0–4 are loaded and saved, so slots 5–19 stay at 0 and are
    /// ready from Start.
    /// </summary>
    public float[] Stream_Time = new float[20];
    /// <summary>
    /// True means the slot's reward is available. False means it is counting down; other scripts
    /// set a time and clear this to start a cooldown.
    /// </summary>
    public bool[] Stream_On = new bool[20];
    public float Stream_SaveTime;
    /// <summary>
    /// Seconds between periodic saves in Update, so up to about this much countdown progress can go
    /// unsaved.
    /// </summary>
    public float Save_Term= 25f;
    public float Stream_Time_Ticket_Br;
    public int Now_Ticket_BR;
    public int Max_Ticket_BR;
    public float Max_Time_BR;
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this);
        Stream_SaveTime = 0f;
    }
    void Start()
    {
        Get_StreamData_Start();
        Get_Change_Data();
    }
    public void Get_Change_Data()
    {
        Max_Ticket_BR = DataBaseScript.instance.Max_BossRaid_Ticket();
        Max_Time_BR = DataBaseScript.instance.Max_BossRaid_Time();
    }
#region 보상 받을 수 있도록 스트림으로 계산하는거
    public void Get_StreamData_Start()
    {
        // PlayerPrefs.GetFloat returns 0 for a missing key, so on a first run every slot counts as
        // ready.
        Stream_Time[0] = PlayerPrefs.GetFloat("TIME_1");
        Stream_Time[1] = PlayerPrefs.GetFloat("TIME_2");
        Stream_Time[2] = PlayerPrefs.GetFloat("TIME_3");
        Stream_Time[3] = PlayerPrefs.GetFloat("TIME_4");
        Stream_Time[4] = PlayerPrefs.GetFloat("TIME_5");
        // Countdowns only advance in Update, so each resumes from its saved value.
        Stream_Time_Ticket_Br = PlayerPrefs.GetFloat("TIME_BR");
        Now_Ticket_BR = Singleton<DataManager>.Instance.gameData.Ticket_BossRaid;
        for(int i =0; i<Stream_Time.Length;i++)
        {
            // A saved value of 0 or below counts as finished.
            if(Stream_Time[i] <= 0f)
            {
                Stream_On[i] = true;
            }
            else
            {
                Stream_On[i] = false;
            }
        }
    }

    void Update()
    {
        Stream_Data_Update();
    }
    void Stream_Data_Update()
    {
        for (int i = 0; i < Stream_Time.Length; i++)
        {
            if (Stream_On[i] == false)
            {
                // A 500-second cooldown at 60 frames per second takes about 30000 frames to reach
                // zero.
                Stream_Time[i] = Stream_Time[i] - Time.deltaTime;
                if (Stream_Time[i] <= 0)
                {
                    // Clamped so a negative overshoot is never saved.
                    Stream_Time[i] = 0f;
                    Stream_On[i] = true;

                    // Only these two scenes have a video button to refresh. In any other scene the
                    // slot is just marked ready and saved.
                    if (Application.loadedLevelName == "4_Shop")
                    {
                        Shop_Script.instance.Check_Video_Btn();
                    }
                    else if (Application.loadedLevelName == "11_ItemShop")
                    {
                        ItemShop_Script.instance.Check_Video_Btn();
                    }

                    // Saved at once so a finished cooldown survives a quit before the next
                    // periodic save.
                    Save_Data_Time();
                }
                else
                {
                    Stream_On[i] = false;
                }
            }
        }
        // The refill timer only runs below the cap; at the cap it holds its current value.
        if(Now_Ticket_BR < Max_Ticket_BR)
        {
            Stream_Time_Ticket_Br = Stream_Time_Ticket_Br - Time.deltaTime;
            if(Stream_Time_Ticket_Br <= 0)
            {
                // Reset to the full interval, dropping any overshoot, so at most one ticket is
                // added per frame.
                Stream_Time_Ticket_Br = Max_Time_BR;
                Now_Ticket_BR++;
            }
        }

        Stream_SaveTime = Stream_SaveTime + Time.deltaTime;
        if(Stream_SaveTime >= Save_Term)
        {
            Save_Data_Time();
            Save_Data_Time_Ticket();
            Stream_SaveTime = 0f;
        }
    }

    public void Save_Data_Time_Ticket()
    {
        
        // The timer is kept in PlayerPrefs, but the ticket count goes into gameData and is saved
        // through DataManager.
        PlayerPrefs.SetFloat("TIME_BR", Stream_Time_Ticket_Br);
        Singleton<DataManager>.Instance.gameData.Ticket_BossRaid = Now_Ticket_BR;
        Singleton<DataManager>.Instance.SaveData();
    }
    /// <summary>
    /// Writes only slots 0–4; the other slots are never persisted.
    /// </summary>
    public void Save_Data_Time()
    {
        PlayerPrefs.SetFloat("TIME_1", Stream_Time[0]);
        PlayerPrefs.SetFloat("TIME_2", Stream_Time[1]);
        PlayerPrefs.SetFloat("TIME_3", Stream_Time[2]);
        PlayerPrefs.SetFloat("TIME_4", Stream_Time[3]);
        PlayerPrefs.SetFloat("TIME_5", Stream_Time[4]);
    }
    #endregion
}
