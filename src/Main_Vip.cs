/*
 * Holds the VIP flag and the per-edition store, ad and link strings set in the Inspector. It
 * publishes itself in Awake so other scripts can read it in Start. Start saves Version to
 * PlayerPrefs for Label_Version.
 */
using UnityEngine;
using System;

public class Main_Vip : MonoBehaviour {
    public static Main_Vip instance;

    public bool Vip;
    public string Version;
    public string[] INAPP_STRING;
    public string[] INAPP_STRING_VIP;
    public string KEY_INAPP;
    public string KEY_INAPP_VIP;
    public string[] TAPJOY_NAME;
    public string[] TAPJOY_NAME_VIP; 
    public string UNITYADS_N;
    public string UNITYADS_VIP;
    public string UNITYADS_IOS;
    public string[] URL_REVIEW_N;
    public string[] URL_REVIEW_VIP;

    void Awake()
    {
        instance = this;
    }

    void SaveVersion()
    {
        PlayerPrefs.SetString("VERSION", Version);
    }

    void Start()
    {
        SaveVersion();
    }


    void Update()
    {

    }
}
