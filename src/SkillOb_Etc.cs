/*
 * A skill object that applies its effect once in Start. HEAL adds Skill_Value to the player's HP
 * and plays a sound and heal text, UNDEAD makes the player immune for DesTime seconds, and SHIELD
 * does nothing here. It then parents itself at the origin of the object named Player_Skill_Pos so
 * it follows the player until it is destroyed after DesTime.
 */
using UnityEngine;

public class SkillOb_Etc : MonoBehaviour
{
    public enum SKILL_TYPE
    {
        HEAL, UNDEAD, SHIELD
    }

    public SKILL_TYPE This_Skill_type;

    public int Skill_Value;

    public float DesTime;

    private GameObject Parentob;

    void Start()
    {
        Parentob = GameObject.Find("Player_Skill_Pos");

        Destroy(this.gameObject, DesTime);

        switch (This_Skill_type)
        {
            case SKILL_TYPE.HEAL:
                PlayerMoveScript.instance.Skill_Heal(Skill_Value);
                EffectManager_Game.instance.PlaySFX(1);

                GameObject Heal_Text = Instantiate(EffectManager.instance.OB_DAMAGETEXT[4],
                                    transform.position, transform.rotation) as GameObject;
                // The text shows Skill_Value even when Skill_Heal caps the actual gain at Max_HP.
                Heal_Text.SendMessage("SetDamage", Skill_Value);
                break;
            case SKILL_TYPE.UNDEAD:
                // The immunity lasts as long as this object's own lifetime.
                PlayerMoveScript.instance.Skill_Undead(DesTime);
                break;
            case SKILL_TYPE.SHIELD:
                break;

        }

        this.gameObject.transform.parent = Parentob.transform;
        transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Accepts the damage value that spawning code sends to skill objects and ignores it.
    /// </summary>
    void SetDamage(int intdam)
    {

    }
}
