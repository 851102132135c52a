/*
 * Plays sound SFXNUM through EffectManager_Game as the object awakes.
 */
using UnityEngine;

public class SFX_Skill : MonoBehaviour
{
    public int SFXNUM = 0;

    void Awake()
    {
        EffectManager_Game.instance.PlaySFX(SFXNUM);
    }

}
