/*
 * A moving hit object used for player attacks, skills and enemy bullets. Awake enables its
 * collider for only Collider_DesTime seconds, Start schedules destruction after DesTime and fixes
 * its direction from the player's facing at spawn, and Update moves it along local x. The spawner
 * sends SetDamage to set Damage. On touching an Enemy it rolls a critical hit, sends Hit or
 * Hit_Knockback depending on BulletCase, and spawns a damage number. An ENEMY_NORMAL bullet
 * instead hits the Player with its plain Damage and removes itself shortly after.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillOb : MonoBehaviour
{
    /// <summary>
    /// PASS and PASSKNOCKBACK are handled the same as NORMAL and KNOCKBACK in this class, because
    /// no player bullet is destroyed on hitting an enemy.
    /// </summary>
    public enum BulletCase
    {
        NORMAL, KNOCKBACK, PASS, PASSKNOCKBACK, ENEMY_NORMAL
    }

    public float Speed;
    public float DesTime;

    [HideInInspector]
    public int Damage;

    /// <summary>
    /// A fraction of the base damage. A value of 0.5 turns 100 into 150.
    /// </summary>
    public float AddedDamage;

    public bool WeaponSkill;

    public bool Forward;

    /// <summary>
    /// Filled in Awake, so any Inspector reference is replaced by this object's own Collider2D.
    /// </summary>
    public Collider2D Collider_This;

    public BulletCase BC;

    public float Collider_DesTime = 0.15f;

    private void Awake()
    {
        Collider_This = GetComponent<Collider2D>();

        // The collider is live only for the first Collider_DesTime seconds, which limits each
        // bullet to a short hit window.
        StartCoroutine("WaitCollider_Des");
    }

    IEnumerator WaitCollider_Des()
    {
        Collider_This.enabled = true;

        yield return new WaitForSeconds(Collider_DesTime);

        Collider_This.enabled = false;
    }

    void Start()
    {
        Destroy(this.gameObject, DesTime);

        // Direction is fixed once at spawn. Only an x scale of exactly 1 counts as forward, so the
        // -1 set by leftmove sends the bullet left.
        if(PlayerMoveScript.instance.PlayerOb.transform.localScale.x == 1)
        {
            Forward = true;
        }
        else
        {
            Forward = false;
        }
    }

    void Update()
    {
        if (Forward == true)
        {
            transform.Translate(Speed * Time.deltaTime, 0, 0);
        }
        else
        {
            transform.Translate(-Speed * Time.deltaTime, 0, 0);
        }
    }

    //무기스킬 추가대미지
    void SetDamage(int intdam)
    {
        // SetDamage arrives by message right after Instantiate, after Awake but before Start.
        Damage = intdam;

        if(WeaponSkill == true)
        {
            Damage = intdam;
        }
        else
        {
            // For non-weapon skills the bonus is truncated. Damage 333 with AddedDamage 0.5 gives
            // 333 + 166 = 499.
            Damage = Damage + (int)(Damage * AddedDamage);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Enemy")
        {
            int CRITI = PlayerMoveScript.instance.CRITICAL;
            int CRITI_DAM = PlayerMoveScript.instance.CRITICAL_DAMAGE;
            // Range(0,100) gives 0..99, so CRITICAL 10 crits on 10 of 100 rolls.
            int randomcri = UnityEngine.Random.Range(0, 100);
            // Index into OB_DAMAGETEXT: 7 for a critical hit, 2 for a normal one.
            int damageind = 2;
            int Damaged = 0;

            if (randomcri < CRITI)
            {
                // Critical damage adds a percentage. Damage 200 with CRITICAL_DAMAGE 50 gives 200
                // + 100 = 300.
                Damaged = Damage + (Damage * CRITI_DAM / 100);
                damageind = 7;
            }
            else
            {
                Damaged = Damage;
                damageind = 2;
            }

            // An ENEMY_NORMAL bullet touching an Enemy matches neither branch, so it deals no
            // damage and shows no text, though the hit effect below still spawns.
            if (BC == BulletCase.NORMAL || BC == BulletCase.PASS)
            {
                other.gameObject.SendMessage("Hit", Damaged, SendMessageOptions.DontRequireReceiver);
                GameObject Damageob = Instantiate(EffectManager.instance.OB_DAMAGETEXT[damageind],
                                    transform.position, transform.rotation) as GameObject;
                Damageob.SendMessage("SetDamage", Damaged);
            }
            else if (BC == BulletCase.KNOCKBACK || BC == BulletCase.PASSKNOCKBACK)
            {
                other.gameObject.SendMessage("Hit_Knockback", Damaged, SendMessageOptions.DontRequireReceiver);
                GameObject Damageob = Instantiate(EffectManager.instance.OB_DAMAGETEXT[damageind],
                                    transform.position, transform.rotation) as GameObject;
                Damageob.SendMessage("SetDamage", Damaged);
            }

            Instantiate(EffectManager_Game.instance.Effectob[0], transform.position, transform.rotation);            
        }

        if (other.tag == "Player" && BC == BulletCase.ENEMY_NORMAL)
        {
            // Damage to the player uses the plain value with no critical roll.
            other.gameObject.SendMessage("Hit", Damage, SendMessageOptions.DontRequireReceiver);

            Instantiate(EffectManager_Game.instance.Effectob[3], transform.position, transform.rotation);

            GameObject Damageob = Instantiate(EffectManager.instance.OB_DAMAGETEXT[3], 
                    transform.position, transform.rotation) as GameObject;
            Damageob.SendMessage("SetDamage", Damage);

            // The 0.1 second delay lets the hit effect and text spawn before the bullet
            // disappears.
            Destroy(this.gameObject, 0.1f);
        }
    }
}
