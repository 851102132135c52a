/*
 * Controls the player in battle. On Start it builds combat stats from ability, artifact, soul and
 * charm data, activates one skin and its Animator, and loads the auto-move and fast-play settings.
 * While GameScript.Game_State is 0, Update moves the player along x, advances four cooldown timers
 * that fill the skill icons, toggles the ready effects and may drink a potion automatically.
 * fire() runs the ATTACK_ coroutine, which spawns a damage-carrying bullet and can chain a weapon
 * skill. Other scripts reach it through the static instance, and damage arrives through Hit.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class PlayerMoveScript : MonoBehaviour
{
    public enum PLAYER_STATE
    {
        IDLE, ATTACK, HIT, MOVE, DEATH
    }

    public Animator Cam_Ani;

    /// <summary>
    /// Assigned in Start, so a script that reads it before this Start has run sees no player.
    /// SkillOb reads PlayerOb through it to pick its direction.
    /// </summary>
    public static PlayerMoveScript instance;

    public GameObject[] PlayerSkin;

    /// <summary>
    /// GetPlayerData overwrites this with 0.012, so the Inspector value is replaced on Start.
    /// </summary>
    public float speed = 6.0F;

    private Vector2 moveDirection = Vector2.zero;

    /// <summary>
    /// Horizontal direction used by Move: 1 is right, -1 is left and 0 is stopped.
    /// </summary>
    public float MOVE_ = 0f;

    /// <summary>
    /// Skill ids of the three equipped slots. An id of 0 keeps that slot from casting and from
    /// showing its ready effect.
    /// </summary>
    private int[] Skill_Num = new int[3];

    //스킬,필살기,변신
    public float[] ColdTime = new float[4];
    /// <summary>
    /// Seconds since each slot was last used. A slot is ready once this exceeds the matching
    /// ColdTime, and index 3 is the potion slot.
    /// </summary>
    private float[] ColdTime_Stream = new float[4];

    //체력
    public int HP = 0;
    public int Max_HP = 0;

    public GameObject Hpbar_P;
    public GameObject Hpbar;
    /// <summary>
    /// HP as a fraction of Max_HP, kept by SetHpBAR and compared against the potion_float threshold
    /// for auto-potions.
    /// </summary>
    public float value_hp = 0f;

    //물약
    public int POTION = 0;
    public int POTION_HEALING = 0;

    //스킬
    //크리티컬 확률
    public int CRITICAL;
    //크리티컬 데미지 %
    public int CRITICAL_DAMAGE;
    //골드 획득량 증가
    public int GET_GOLD;
    //생명력 흡수
    public int LIFE_STEAL;
    //기본 공격력
    public int DAMAGE;
    //공속
    public float AT_SPEED;
    //방어력
    public int DEFENSE;
    //매직파인드
    public int MAGICFIND;

    public UISprite[] SkillSprite = new UISprite[4];

    public UISprite[] SkillSprite_Gray = new UISprite[4];

    public GameObject Bimob;
    public GameObject Bimpos;

    [HideInInspector]
    public int WeaponTYPE = 0;

    public GameObject PlayerOb;

    public GameObject Efob;
    public GameObject EfPOS;

    [HideInInspector]
    public Animator PlayerAni;

    bool Moveing = false;
    /// <summary>
    /// True while ATTACK_ runs. It blocks a new fire() and makes rightmove stop the player.
    /// </summary>
    bool Attacking = false;
    public bool Skilling = false;

    public GameObject AttackTrigger;

    public bool AutoMove;
    public bool Move2X;

    public bool UNDEAD;

    public int Selected_Pet;

    /// <summary>
    /// Only DEATH is ever assigned in this class, and it blocks casting, healing and new attacks.
    /// </summary>
    public PLAYER_STATE Player_state = PLAYER_STATE.IDLE;

    public GameObject[] SkillEFOb = new GameObject[4];

    public AudioClip SFX_ATTACK;

    /// <summary>
    /// The two settings use opposite encodings: autoplay 0 means auto-move is on, while fastplay 1
    /// means fast mode is on. A missing key reads as 0, so the defaults are auto-move on and fast
    /// mode off.
    /// </summary>
    private void AutoFast_Load()
    {
        if (PlayerPrefs.GetInt("autoplay") == 0)
        {
            AutoMove = true;
        }
        else
        {
            AutoMove = false;
        }

        if (PlayerPrefs.GetInt("fastplay") == 0)
        {
            Move2X = false;
        }
        else
        {
            Move2X = true;
        }
    }

    private void GetPlayerData()
    {
        Selected_Pet = DataManager.Instance.gameData.Selected_Pet;

        float[] Ability_Gets = DataBaseScript.instance.PlayerAbilityGet();
        float[] Ability_ArtiPackMix = DataBaseScript.instance.DataGetArtipackMix();

        // Artifact bonuses are percentages of the base stat. For example, base HP 1000 with a 20
        // artifact value adds 1000 * 20 / 100 = 200.
        float added_hp_art = Ability_Gets[2] * Ability_ArtiPackMix[0] / 100f;
        float added_def_art = Ability_Gets[4] * Ability_ArtiPackMix[1] / 100f;
        float added_dam_art = Ability_Gets[3] * Ability_ArtiPackMix[2] / 100f;

        // Magic find from artifacts is a flat amount, not a percentage.
        float added_MFDN_art = Ability_ArtiPackMix[6];

        //소울 조각 뽑기
        int DAMAGE_SOUL = DataBaseScript.instance.Get_Damage_Soul() * (int)Ability_Gets[3] / 100;
        // Soul and charm bonuses use integer math on the truncated base stat. For example, a soul
        // value of 15 with base HP 1000 gives 15 * 1000 / 100 = 150, and any fraction is dropped.
        int HP_SOUL = DataBaseScript.instance.Get_Hp_Soul() * (int)Ability_Gets[2] / 100;

        //부적 뽑기
        int DAMAGE_CHARM = DataBaseScript.instance.GetData_Added_Dam_Charm() * (int)Ability_Gets[3] / 100;
        int HP_CHARM = DataBaseScript.instance.GetData_Added_Hp_Charm() * (int)Ability_Gets[2] / 100;
        int DEFENSE_CHARM = DataBaseScript.instance.GetData_Added_Defense_Charm() * (int)Ability_Gets[4] / 100;

        // Each bonus is truncated on its own before the sum, so several small fractions can each
        // be lost.
        HP = (int)Ability_Gets[2] + (int)added_hp_art + HP_SOUL + HP_CHARM;  //체력
        DAMAGE = (int)Ability_Gets[3] + (int)added_dam_art + DAMAGE_SOUL + DAMAGE_CHARM; //공격력
        DEFENSE = (int)Ability_Gets[4] + (int)added_def_art + DEFENSE_CHARM;   //방어력
        AT_SPEED = Ability_Gets[5]; //공속
        MAGICFIND = (int)Ability_Gets[6] + (int)added_MFDN_art;

        //스킬
        //무기스킬
        WeaponTYPE = DataTableManager.Instance.refWeapon[DataManager.Instance.gameData.Sword_Index[0]].ITME_TYPE;
        //크리티컬 확률
        CRITICAL = 10 + (int)Ability_ArtiPackMix[3];
        //크리티컬 데미지 %
        CRITICAL_DAMAGE = 50 + (int)Ability_ArtiPackMix[4];
        //골드 획득량 증가
        GET_GOLD = (int)Ability_ArtiPackMix[5];
        //생명력 흡수
        LIFE_STEAL = (int)Ability_ArtiPackMix[7];
        // Per-frame distance at 60 fps. Move multiplies by Time.deltaTime * 60, giving 0.72 units
        // per second when MOVE_ is 1.
        speed = 0.012f;

        POTION = DataManager.Instance.gameData.player_potion;
        int UP_LVH = DataManager.Instance.gameData.UpgradeLv[1];
        // Potion healing comes from the upgrade table at the level stored in UpgradeLv[1].
        POTION_HEALING = DataBaseScript.instance.PlayerUpgradeGet(1, UP_LVH);

        // The saved character index must lie inside PlayerSkin. It defaults to 0 when unset.
        int SKIN_ = PlayerPrefs.GetInt("Character");

        // Deactivating every skin before activating the chosen one leaves exactly one active, and
        // PlayerAni comes from that skin.
        for (int i = 0; i < PlayerSkin.Length; i++)
        {
            PlayerSkin[i].SetActive(false);
        }

        PlayerSkin[SKIN_].SetActive(true);

        PlayerAni = PlayerSkin[SKIN_].GetComponent<Animator>();

        AutoFast_Load();

        // Time.timeScale is global, so fast mode also speeds up every other scaled timer,
        // WaitForSeconds delays and the cooldowns here.
        if (Move2X == true)
        {
            Time.timeScale = 1.5f;
        }
        else
        {
            Time.timeScale = 1f;
        }

        int[] SKILL_NUM = new int[3];
        SKILL_NUM[0] = DataManager.Instance.gameData.Selected_Skill[0];
        SKILL_NUM[1] = DataManager.Instance.gameData.Selected_Skill[1];
        SKILL_NUM[2] = DataManager.Instance.gameData.Selected_Skill[2];

        ColdTime[0] = DataBaseScript.instance.PlayerSkillCooldown(SKILL_NUM[0]);
        ColdTime[1] = DataBaseScript.instance.PlayerSkillCooldown(SKILL_NUM[1]);
        ColdTime[2] = DataBaseScript.instance.PlayerSkillCooldown(SKILL_NUM[2]);
        // The potion slot has a fixed 1.5 second cooldown instead of a value from the skill data.
        ColdTime[3] = 1.5f;

        Skill_Num[0] = SKILL_NUM[0];
        Skill_Num[1] = SKILL_NUM[1];
        Skill_Num[2] = SKILL_NUM[2];

        // Icon names are "S" followed by the skill id. The potion icon at index 3 is not renamed
        // here.
        SkillSprite[0].spriteName = "S" + Skill_Num[0];
        SkillSprite[1].spriteName = "S" + Skill_Num[1];
        SkillSprite[2].spriteName = "S" + Skill_Num[2];

        SkillSprite_Gray[0].spriteName = "S" + Skill_Num[0];
        SkillSprite_Gray[1].spriteName = "S" + Skill_Num[1];
        SkillSprite_Gray[2].spriteName = "S" + Skill_Num[2];
    }

    void Start()
    {
        instance = this;

        GetPlayerData();

        MOVE_ = 0f;

        Attacking = false;

        Skilling = false;

        // Max_HP is taken from the freshly computed HP, so heals and potions are capped at the
        // starting HP.
        Max_HP = HP;

        SetHpBAR();

        // Starting every timer at zero puts all skills on their full cooldown at battle start, and
        // the potion becomes usable after 1.5 seconds.
        ColdTime_Stream[0] = 0f;
        ColdTime_Stream[1] = 0f;
        ColdTime_Stream[2] = 0f;
        ColdTime_Stream[3] = 0f;

    }

    void Update()
    {
        // Any other state, including 8 and 9 set after death, freezes movement, cooldowns and
        // auto-potions.
        if (GameScript.Game_State == 0)
        {
            if (this.AutoMove == true)
            {
                this.rightmove();
            }
            else
            {
            }

            Move();

            Coldtimemove();

            CheckSkillEF();

            // A potion_auto value of 0 means auto-drinking is on.
            if(PlayerPrefs.GetInt("potion_auto") == 0)
            {
                Check_Potion_Eat();
            }
        }
    }

    private void Check_Skill_Auto()
    {
        // Only pet 3 casts the three skills automatically. Each skill still checks its own
        // cooldown and empty slot.
        if (Selected_Pet == 3)
        {
            skill1();
            skill2();
            skill3();
        }
    }

    void Check_Potion_Eat()
    {
        // For example, with potion_float at 0.3 and HP at 250 of 1000, 0.25 is below the
        // threshold, so a potion is tried. skill4 still enforces the cooldown and potion count.
        if (value_hp < PlayerPrefs.GetFloat("potion_float"))
        {
            skill4();
        }
    }

    void Coldtimemove()
    {
        // The timers keep growing while a skill sits ready. The skill methods reset them only on
        // use.
        ColdTime_Stream[0] += Time.deltaTime;
        ColdTime_Stream[1] += Time.deltaTime;
        ColdTime_Stream[2] += Time.deltaTime;
        ColdTime_Stream[3] += Time.deltaTime;

        // Icon fill is elapsed time over cooldown: 2.5 seconds into a 5 second cooldown fills
        // half.
        SkillSprite[0].fillAmount = ColdTime_Stream[0] / ColdTime[0];
        SkillSprite[1].fillAmount = ColdTime_Stream[1] / ColdTime[1];
        SkillSprite[2].fillAmount = ColdTime_Stream[2] / ColdTime[2];
        SkillSprite[3].fillAmount = ColdTime_Stream[3] / ColdTime[3];
    }

    void Move()
    {
        // Time.deltaTime is scaled, so fast mode also moves the player 1.5 times faster.
        transform.Translate(MOVE_ * speed * Time.deltaTime * 60, 0, 0);
    }

    void SET_to2x()
    {
        // Writes the same fastplay encoding that AutoFast_Load reads back.
        if (Move2X == true)
        {
            PlayerPrefs.SetInt("fastplay", 1);
        }
        else
        {
            PlayerPrefs.SetInt("fastplay", 0);
        }
    }

    void SET_auto()
    {
        // Stores the inverted autoplay encoding: 0 when auto-move is on.
        if (AutoMove == true)
        {
            PlayerPrefs.SetInt("autoplay", 0);
        }
        else
        {
            PlayerPrefs.SetInt("autoplay", 1);
        }
    }

    void to2x()
    {
        EffectManager.instance.AudioPlay(0);
        // The toggle keys off the current time scale. Any scale other than exactly 1 switches back
        // to normal speed.
        if (Time.timeScale == 1f)
        {
            Time.timeScale = 1.5f;
            Move2X = true;
        }
        else
        {
            Time.timeScale = 1f;
            Move2X = false;
        }
        SET_to2x();
    }

    void toauto()
    {
        EffectManager.instance.AudioPlay(0);
        if (AutoMove == true)
        {
            AutoMove = false;
        }
        else
        {
            AutoMove = true;
        }
        SET_auto();
    }

    public void rightmove()
    {
        // While attacking, the player stops moving but the walk animation flag is left as it was.
        if (Attacking == false)
        {
            MOVE_ = 1;
            // The sign of the x scale sets the facing direction, and SkillOb checks for exactly 1
            // to decide which way its bullets fly.
            this.PlayerOb.transform.localScale = new Vector3(1, 1, 1);
            PlayerAni.SetBool("walk", true);
        }
        else
        {
            MOVE_ = 0;
        }
    }

    public void leftmove()
    {
        // Unlike rightmove, moving left is not blocked by an attack in progress.
        this.PlayerOb.transform.localScale = new Vector3(-1, 1, 1);
        MOVE_ = -1;
        PlayerAni.SetBool("walk", true);
    }
    public void moveout()
    {
        MOVE_ = 0;
        PlayerAni.SetBool("walk", false);
    }

    public void fire()
    {
        // Attacking is cleared only at the end of ATTACK_, so repeated taps during one attack are
        // ignored.
        if (Attacking == false && Player_state != PLAYER_STATE.DEATH)
        {
            Attacking = true;
            StartCoroutine("ATTACK_");
            // Auto-skills are tried on each accepted attack, not every frame.
            Check_Skill_Auto();
        }
    }

    private void skill1()
    {
        // A skill fires only once its cooldown has passed and its slot holds a skill. The timer
        // resets even when the player is dead and nothing is cast.
        if (ColdTime[0] < ColdTime_Stream[0] && Skill_Num[0] != 0)
        {
            if (Player_state != PLAYER_STATE.DEATH)
            {
                StartCoroutine("WaitSkill_1");
                // The cast effect appears at once, while the skill object itself spawns after the
                // 0.3 second delay in WaitSkill_1.
                Instantiate(Efob, EfPOS.transform.position, transform.rotation);
            }
            ColdTime_Stream[0] = 0f;
        }
    }

    IEnumerator WaitSkill_1()
    {
        yield return new WaitForSeconds(0.3f);

        PlayerAni.SetTrigger("skill");

        // The slot's skill id indexes EffectManager_Game.Skillob. DAMAGE is read after the delay,
        // so it reflects the stat at spawn time.
        GameObject Bimob_instance = Instantiate(EffectManager_Game.instance.Skillob[Skill_Num[0]],

                                Bimpos.transform.position, transform.rotation) as GameObject;

        Bimob_instance.SendMessage("SetDamage", DAMAGE, SendMessageOptions.DontRequireReceiver);
    }

    private void skill2()
    {
        if (ColdTime[1] < ColdTime_Stream[1] && Skill_Num[1] != 0)
        {
            if (Player_state != PLAYER_STATE.DEATH)
            {
                StartCoroutine("WaitSkill_2");
                Instantiate(Efob, EfPOS.transform.position, transform.rotation);
            }
            ColdTime_Stream[1] = 0f;
        }
    }

    IEnumerator WaitSkill_2()
    {
        yield return new WaitForSeconds(0.3f);

        PlayerAni.SetTrigger("skill");

        GameObject Bimob_instance = Instantiate(EffectManager_Game.instance.Skillob[Skill_Num[1]],
                                Bimpos.transform.position, transform.rotation) as GameObject;

        Bimob_instance.SendMessage("SetDamage", DAMAGE, SendMessageOptions.DontRequireReceiver);
    }

    private void skill3()
    {
        if (ColdTime[2] < ColdTime_Stream[2] && Skill_Num[2] != 0)
        {
            if (Player_state != PLAYER_STATE.DEATH)
            {
                StartCoroutine("WaitSkill_3");
                Instantiate(Efob, EfPOS.transform.position, transform.rotation);
            }
            ColdTime_Stream[2] = 0f;
        }
    }

    IEnumerator WaitSkill_3()
    {
        yield return new WaitForSeconds(0.3f);

        PlayerAni.SetTrigger("skill");

        GameObject Bimob_instance = Instantiate(EffectManager_Game.instance.Skillob[Skill_Num[2]],

            Bimpos.transform.position, transform.rotation) as GameObject;

        Bimob_instance.SendMessage("SetDamage", DAMAGE, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// A potion is used only off cooldown, with at least one potion held, and below full HP, so
    /// full-health triggers waste nothing.
    /// </summary>
    private void skill4()
    {
        if (ColdTime[3] < ColdTime_Stream[3] && POTION > 0 && HP < Max_HP)
        {
            if (Player_state != PLAYER_STATE.DEATH)
            {
                Instantiate(EffectManager_Game.instance.Effectob[4], transform.position, transform.rotation);

                POTION -= 1;

                // Healing is capped at Max_HP. For example, HP 900 with healing 300 and Max_HP
                // 1000 ends at 1000.
                if(HP + POTION_HEALING < Max_HP)
                {
                    HP += POTION_HEALING;
                }
                else
                {
                    HP = Max_HP;
                }
                SetHpBAR();
            }
            ColdTime_Stream[3] = 0f;
        }
    }

    public void Skill_Heal(int healint)
    {
        if(Player_state != PLAYER_STATE.DEATH)
        {
            // Heals from skill objects use the same cap as potions.
            if (HP + healint < Max_HP)
            {
                HP += healint;
            }
            else
            {
                HP = Max_HP;
            }
            SetHpBAR();
        }

    }

    public void Skill_Undead(float undeadtime)
    {
        if (Player_state != PLAYER_STATE.DEATH)
        {
            // Starts UNDEAD_ by name, passing the duration as its single argument.
            StartCoroutine("UNDEAD_", undeadtime);
        }
    }

    IEnumerator UNDEAD_(float TimeUndead)
    {
        UNDEAD = true;

        yield return new WaitForSeconds(TimeUndead);

        UNDEAD = false;
    }

    /// <summary>
    /// Turns AttackTrigger off during a 0.15 second wind-up, spawns Skillob[0] with DAMAGE, and
    /// then toggles the trigger on at about 0.45 seconds, off at 0.55 and on again at 0.65.
    /// </summary>
    IEnumerator SKILL_()
    {
        PlayerAni.SetTrigger("skill");
        AttackTrigger.SetActive(false);
        //앞딜레이
        yield return new WaitForSeconds(0.15f);

        Skilling = false;
        //Bullet 생성
        GameObject Bimob_instance = Instantiate(EffectManager_Game.instance.Skillob[0],
                                Bimpos.transform.position, transform.rotation) as GameObject;
        //데미지 적용(Bullet 생성 없이 소환해도 작동되나 여기선 구현용으로 예시해서)
        Bimob_instance.SendMessage("SetDamage", DAMAGE, SendMessageOptions.DontRequireReceiver);
        //뒤딜레이
        yield return new WaitForSeconds(0.3f);

        AttackTrigger.SetActive(true);

        yield return new WaitForSeconds(0.1f);

        AttackTrigger.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        AttackTrigger.SetActive(true);
    }

    IEnumerator ATTACK_()
    {
        // An effectoff value of 0 means sound effects are on.
        if (PlayerPrefs.GetInt("effectoff") == 0)
        {
            GetComponent<AudioSource>().PlayOneShot(SFX_ATTACK);
        }
        
        // Each attack advances every cooldown, including the potion, by 0.3 seconds, so frequent
        // attacks shorten waits.
        ReduceColdtime();
        PlayerAni.SetTrigger("attack");
        // AT_SPEED scales the attack's length, so larger values attack more slowly. With 1, the
        // bullet spawns at 0.35 seconds and the attack ends at 1.0.
        float ats_1 = 0.35f * AT_SPEED;

        yield return new WaitForSeconds(ats_1);

        float ats_2 = 0.65f * AT_SPEED;

        // The bullet receives the raw DAMAGE. Critical hits are rolled later in SkillOb when it
        // touches an enemy.
        GameObject Bimob_instance = Instantiate(Bimob,
                                Bimpos.transform.position, transform.rotation) as GameObject;
        //데미지 적용(Bullet 생성 없이 소환해도 작동되나 여기선 구현용으로 예시해서)
        Bimob_instance.SendMessage("SetDamage", DAMAGE, SendMessageOptions.DontRequireReceiver);

        yield return new WaitForSeconds(ats_2);

        // The weapon skill roll happens at the end of each full attack, before a new attack is
        // allowed.
        WeaponSkill();

        Attacking = false;
        AttackTrigger.SetActive(true);
    }

    void WeaponSkill()
    {
        if (WeaponTYPE == 0 || WeaponTYPE == 1)
        {
            //기본무기, 대검스킬 없음;
        }
        else
        {
            // WS_Get[0] picks the S_Skillob prefab and WS_Get[1] is the trigger chance.
            int[] WS_Get = DataBaseScript.instance.Dataget_WeaponSkill(WeaponTYPE);

            // Range(0, 101) returns 0 to 100. With a chance of 30, rolls 0 to 30 trigger, which is
            // 31 of 101 outcomes.
            int random = UnityEngine.Random.Range(0, 101);

            if (WS_Get[1] >= random)
            {
                Instantiate(EffectManager_Game.instance.Effectob[8], EfPOS.transform.position, transform.rotation);

                //Bullet 생성
                GameObject Bimob_instance = Instantiate(EffectManager_Game.instance.S_Skillob[WS_Get[0]],
                                        Bimpos.transform.position, transform.rotation) as GameObject;
                //데미지 적용(Bullet 생성 없이 소환해도 작동되나 여기선 구현용으로 예시해서)
                int WS_DAMAGE = DAMAGE * DataTableManager.Instance.refWeaponSkill[WeaponTYPE].WS_DAMAGE / 100;

                Bimob_instance.SendMessage("SetDamage", WS_DAMAGE, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                //발동안함
            }
        }
    }

    void SetHpBAR()
    {
        // The float cast avoids integer division, which would give 0 for any HP below Max_HP. The
        // bar's x scale then shrinks to match.
        value_hp = ((float)HP / Max_HP);

        Hpbar.transform.localScale = new Vector3(value_hp, 1, 1);
    }

    void CheckSkillEF()
    {
        // These conditions mirror skill1 to skill3, so the ready effect shows exactly when a
        // manual or auto cast would go off.
        if (ColdTime[0] < ColdTime_Stream[0] && Skill_Num[0] != 0)
        {
            SkillEFOb[0].SetActive(true);
        }
        else
        {
            SkillEFOb[0].SetActive(false);
        }

        if (ColdTime[1] < ColdTime_Stream[1] && Skill_Num[1] != 0)
        {
            SkillEFOb[1].SetActive(true);
        }
        else
        {
            SkillEFOb[1].SetActive(false);
        }

        if (ColdTime[2] < ColdTime_Stream[2] && Skill_Num[2] != 0)
        {
            SkillEFOb[2].SetActive(true);
        }
        else
        {
            SkillEFOb[2].SetActive(false);
        }

        // The potion effect ignores the full-HP rule that skill4 applies, so it can show while a
        // potion would be refused.
        if (ColdTime[3] < ColdTime_Stream[3] && POTION > 0)
        {
            SkillEFOb[3].SetActive(true);
        }
        else
        {
            SkillEFOb[3].SetActive(false);
        }
    }

    /// <summary>
    /// Received by SendMessage from enemy bullets; defense does not reduce the damage, and none is
    /// taken while UNDEAD is set.
    /// </summary>
    void Hit(int Damaged)
    {
        if (UNDEAD == false)
        {
            HP -= Damaged;
        }

        // The HP bar container is shown on the first hit.
        Hpbar_P.SetActive(true);

        // The knockback push up and to the left is applied on every hit, even while UNDEAD.
        GetComponent<Rigidbody2D>().AddForce(new Vector2(-30, 30));

        // While UNDEAD, HP does not drop, so this branch is reached only if HP was already at or
        // below zero.
        if (HP <= 0)
        {
            PlayerAni.SetBool("death_", true);
            Player_state = PLAYER_STATE.DEATH;
            // A kinematic body and a disabled collider stop further physics pushes and hits after
            // death.
            transform.GetComponent<Rigidbody2D>().isKinematic = true;
            transform.GetComponent<Collider2D>().enabled = false;
            Hpbar_P.SetActive(false);
            Debug.Log("Death");
            StartCoroutine("WaitGameover");
        }
        else
        {
            // While UNDEAD, HP has not changed, so the bar needs no refresh.
            if (UNDEAD == false)
            {
                SetHpBAR();
            }
        }

        // A cam_shake value of 0 means camera shake is on.
        if (PlayerPrefs.GetInt("cam_shake") == 0)
        {
            Cam_Ani.SetTrigger("HIT");
        }
        
    }

    IEnumerator WaitGameover()
    {
        // State 8 stops Update's loop at once. After 3 scaled seconds, state 9 is set for
        // GameScript to handle.
        GameScript.Game_State = 8;
        yield return new WaitForSeconds(3);

        GameScript.Game_State = 9;
    }

    void GetScroll(int SCR)
    {
        // SCR is the scroll grade index into GameScript's per-battle GET_SCROLL counts.
        GameScript.instance.GET_SCROLL[SCR]++;
    }

    void GetPotion()
    {
        Debug.Log("Potion Get");
        // Only the in-battle POTION count rises. This class does not write player_potion back to
        // saved data.
        POTION++;
    }

    void ReduceColdtime()
    {
        // Called from ATTACK_ so that each attack brings every slot 0.3 seconds closer to ready.
        ColdTime_Stream[0] = ColdTime_Stream[0] + 0.3f;
        ColdTime_Stream[1] = ColdTime_Stream[1] + 0.3f;
        ColdTime_Stream[2] = ColdTime_Stream[2] + 0.3f;
        ColdTime_Stream[3] = ColdTime_Stream[3] + 0.3f;
    }
}
