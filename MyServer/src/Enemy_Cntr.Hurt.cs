/*
 * Handles what happens to one enemy when it is hit, healed, buffed or revived, and turns those
 * events into sound, animation, camera and floating-number requests. Each request goes to a
 * manager object through Unity SendMessage with the shared arr list, which is cleared and refilled
 * before every send. Because SendMessage runs the receiver immediately, the list can be refilled
 * for the next request right away. Hurt is the main path: it drops hits on dead or invincible
 * enemies, rolls avoidance, applies guard and defence, triggers status effects, subtracts HP,
 * credits the attacker and hands out experience on death. Two short coroutines change
 * Time.timeScale for hit-stop and slow-motion effects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Enemy_Cntr : MonoBehaviour
{
    /// <summary>
    /// Sends the clip name to the sound manager as the only element of arr; an empty name sends
    /// nothing.
    /// </summary>
    public void AniSound(string type) {
        if (type != string.Empty) {
            arr.Clear();
            arr.Add(type);
            Sound_Manager.SendMessage("CallClip", arr);
        }
    }

    /// <summary>
    /// Shakes the main camera for 0.1 seconds with strength 0.1, 0.3 or 0.5 for ShakeShort,
    /// ShakeMiddle or ShakeLong. Any other type string does nothing.
    /// </summary>
    public void AniCamera(string type) {
        if (type.Equals("ShakeShort")) {    //   Zoom1, Zoom2 효과 연출중일때는 무시
            // The check uses DOTween ids, so it only sees zoom tweens that were started with the
            // ids Zoom1 or Zoom2; while either runs, no shake is added.
            if (DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2")) {
                return;
            }
            else {
                MainCamera.GetComponent<Camera>().DOShakePosition(0.1f, 0.1f, 1, 0.1f, true);
            }
        }
        else if (type.Equals("ShakeMiddle")) {    //   Zoom1, Zoom2 효과 연출중일때는 무시
            if (DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2")) {
                return;
            }
            else {
                MainCamera.GetComponent<Camera>().DOShakePosition(0.1f, 0.3f, 1, 0.1f, true);
            }
        }
        else if (type.Equals("ShakeLong")) {    //   Zoom1, Zoom2 효과 연출중일때는 무시
            if (DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2")) {
                return;
            }
            else {
                MainCamera.GetComponent<Camera>().DOShakePosition(0.1f, 0.5f, 1, 0.1f, true);
            }
        }
    }

    /// <summary>
    /// The heal sound and animation play even on a dead enemy; only the heal number and the HP
    /// change depend on Status.
    /// </summary>
    public void Heal(int SkillLevel) {
        arr.Clear();
        arr.Add("Heal");
        Sound_Manager.SendMessage("CallClip", arr);

        arr.Clear();
        arr.Add("Ani_Treatment");
        arr.Add(EnemyPositionPoint.transform.Find("Body").position);
        // IndexOf matches "Boss" anywhere in the type, so names like Boss_Z get the 3x3 effect and
        // every other type gets 1.5x1.5. The effect is parented to this object.
        if (Enemy_Type.IndexOf("Boss") != -1) {
            arr.Add(new Vector3(3, 3, 0));
        }
        else {
            arr.Add(new Vector3(1.5f, 1.5f, 0));
        }
        arr.Add(new Vector3(0, 0, 0));
        arr.Add(this.gameObject);
        Ani_Manager.SendMessage("CallAni", arr);

        if (Status != "Die") {
            // Heals 30% of HP_MAX plus 5% per skill level, rounded up. For example, HP_MAX 1000 at
            // level 2 gives about 400.
            int HealValue = Mathf.CeilToInt(this.HP_MAX * (0.3f + (0.05f * SkillLevel)));

            arr.Clear();
            arr.Add("Heal");
            // The amount is sent as a float, the same type Hurt uses for its damage numbers.
            arr.Add(float.Parse(HealValue.ToString()));
            arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
            // The enum is passed as its integer code through GetHashCode, as in every
            // damage-number request in this class.
            arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
            Damage_Value_Manager.SendMessage("CallDamageValue", arr);

            this.HP += HealValue;
            // Clamps overhealing, so HP 800 plus a heal of 400 ends at HP_MAX 1000 and not 1200.
            if (this.HP > this.HP_MAX) {
                this.HP = this.HP_MAX;
            }
        }
    }

    /// <summary>
    /// Plays an attack-up effect 1 unit above the Center point, at scale 4x4 for boss types and 2x2
    /// otherwise, parented to EnemyPositionPoint. The two branches differ only in that scale.
    /// </summary>
    public void ATKUp(int SkillLevel) {
        arr.Clear();
        arr.Add("ATKUp");
        Sound_Manager.SendMessage("CallClip", arr);

        if (Enemy_Type.IndexOf("Boss") != -1) {
            arr.Clear();
            arr.Add("Ani_Attack_Up");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(4, 4, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }
        else {
            arr.Clear();
            arr.Add("Ani_Attack_Up");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(2, 2, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }

        // The buff is held by the mark's fillAmount and level. A second cast refills the mark and
        // overwrites the level; it does not add to it.
        this.PhygicsDamageUp_Mark.fillAmount = 1;
        this.PhygicsDamageUp_Mark_Level = SkillLevel;
    }

    /// <summary>
    /// Follows the same pattern as ATKUp for the defence buff, using the Ani_Damage_Bounce effect
    /// and the defence mark.
    /// </summary>
    public void DEFUp(int SkillLevel) {
        arr.Clear();
        arr.Add("DEFUp");
        Sound_Manager.SendMessage("CallClip", arr);

        if (Enemy_Type.IndexOf("Boss") != -1) {
            arr.Clear();
            arr.Add("Ani_Damage_Bounce");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(4, 4, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }
        else {
            arr.Clear();
            arr.Add("Ani_Damage_Bounce");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(2, 2, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }

        this.PhygicsDefenceUp_Mark.fillAmount = 1;
        this.PhygicsDefenceUp_Mark_Level = SkillLevel;
    }

    /// <summary>
    /// Follows the same pattern as ATKUp for the stamina-regen buff, using the Ani_Speed_Up effect
    /// and the stamina mark.
    /// </summary>
    public void STRegenUp(int SkillLevel) {
        arr.Clear();
        arr.Add("STRegenUp");
        Sound_Manager.SendMessage("CallClip", arr);

        if (Enemy_Type.IndexOf("Boss") != -1) {
            arr.Clear();
            arr.Add("Ani_Speed_Up");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(4, 4, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }
        else {
            arr.Clear();
            arr.Add("Ani_Speed_Up");
            arr.Add(EnemyPositionPoint.transform.Find("Center").position + new Vector3(0, 1, 0));
            arr.Add(new Vector3(2, 2, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(EnemyPositionPoint.transform.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }

        this.StaminaRegenUp_Mark.fillAmount = 1;
        this.StaminaRegenUp_Mark_Level = SkillLevel;
    }

    /// <summary>
    /// Each DamageArr element is cast directly, so the list must hold exactly the types in the
    /// trailing comment, in that order, with a boxed int at index 2; a wrong type throws
    /// InvalidCastException. A dead enemy ignores the hit entirely.
    /// </summary>
    public void Hurt(ArrayList DamageArr) {     // float DamageAmount_int, float Penet_DamageAmount_int, int KillerNo_int, string IsCritical, string IsExecute, string IsBleeding, string IsPoison, float BleedingPoisonDamage, string IsStun, string SkillAbnormality, float SkillLevel
        if (Status != "Die") {
            // The active state of Invincible_Mark is the invincibility flag. Each blocked hit
            // shows an Invincible number and uses one guard. When Gaurd_Count reaches 0 the mark
            // is emptied and hidden, so the next hit goes through.
            if (Invincible_Mark.IsActive()) {   //   무적상태일 때 (Guard_Count 횟수만큼 공격 방어 가능)
                arr.Clear();
                arr.Add("Invincible");
                arr.Add(0f);
                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                arr.Add(Battle_Manager_Cntr.DamageValue.Defence.GetHashCode());
                arr.Add(null);
                arr.Add("Invincible");
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                Gaurd_Count--;

                if (Gaurd_Count <= 0) {
                    Invincible_Mark.fillAmount = 0;
                    Invincible_Mark.gameObject.SetActive(false);
                }
            }
            else {
                // Avoid_yn ends as "Y" or "N" on every path, and only "N" leads to damage.
                string Avoid_yn = string.Empty;

                // A stunned enemy can never avoid a hit.
                if (Status != "Stun") {
                    float temp_Avoid_Percent = this.Avoid_Percent;

                    if (BMC.TargetFloor_YN.Equals("Y")) {
                        // On a target floor, avoidance drops by 5 plus half of
                        // Princess_K_Skill_4_Level and never goes below 0. For example,
                        // Avoid_Percent 20 at level 4 gives 13.
                        temp_Avoid_Percent = this.Avoid_Percent - (5 + (BMC.Princess_K_Skill_4_Level * 0.5f));
                        if (temp_Avoid_Percent < 0) {
                            temp_Avoid_Percent = 0;
                        }

                        // The int overload returns 1 to 100. A roll at or below the percent counts
                        // as avoided, so 13 means a 13% chance and 0 means the enemy never avoids.
                        if (Random.RandomRange(1, 101) <= temp_Avoid_Percent) {
                            Avoid_yn = "Y";
                        }
                        else {
                            Avoid_yn = "N";
                        }
                    }
                    else {
                        if (Random.RandomRange(1, 101) <= this.Avoid_Percent) {
                            Avoid_yn = "Y";
                        }
                        else {
                            Avoid_yn = "N";
                        }
                    }
                }
                else {
                    Avoid_yn = "N";
                }

                if (Avoid_yn.Equals("N")) {
                    float DamageAmount_int = (float)DamageArr[0];    // 공격력
                    float Penet_DamageAmount_int = (float)DamageArr[1];    // 관통 공격력
                    // The attacker number becomes a string because it keys the per-attacker
                    // bleeding and poison tables, the Princess_ child lookup and the credit switch
                    // below.
                    string KillerNo_str = ((int)DamageArr[2]).ToString();    // 공격자 번호
                    string IsCritical = (string)DamageArr[3];    // 크리티컬 공격 유무
                    string IsExecute = (string)DamageArr[4];     // 강제 사망 타격 유무
                    string IsBleeding = (string)DamageArr[5];    // 출혈 유무
                    string IsPoison = (string)DamageArr[6];      // 맹독 유무
                    float BleedingPoisonDamage = (float)DamageArr[7];    // 출혈, 맹독 수치
                    string IsStun = (string)DamageArr[8];   // 기절 유무
                    string SkillAbnormality = (string)DamageArr[9];   // 스킬 효과
                    float SkillLevel = (float)DamageArr[10];     // 스킬 레벨

                    // Guarding halves the raw damage before defence is applied, and it also plays
                    // the shield effect and sound.
                    if (Status_Guard.Equals("Guard")) {
                        DamageAmount_int = DamageAmount_int * 0.5f;

                        arr.Clear();
                        arr.Add("Ani_DefenceByShield");
                        arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 90f));
                        arr.Add(this.gameObject);
                        Ani_Manager.SendMessage("CallAni", arr);

                        arr.Clear();
                        arr.Add("DefenceByShield");
                        Sound_Manager.SendMessage("CallClip", arr);
                    }

                    // Defence removes 11% of Physics_Defence, but never more than 70% of the
                    // damage. With damage 100, defence 500 removes about 55; defence 1000 would
                    // remove 110, which is capped to 70.
                    float temp_DEF = this.Physics_Defence * 0.11f;   // 방어력 계산

                    if (temp_DEF > DamageAmount_int * 0.7f) {  // 방어력 계산 : 데미지의 70% 까지만 방어력을 반영
                        temp_DEF = DamageAmount_int * 0.7f;
                    }

                    // The rest is scaled by a random factor from 0.9 to 1.1 and rounded up, so 45
                    // becomes 41 to 50. The variable stays a float but now holds a whole number.
                    DamageAmount_int = Mathf.CeilToInt((DamageAmount_int - temp_DEF) * Random.Range(0.9f, 1.1f));   // 공격력, 방어력 오차범위 : ±10%    방어력 계산 + 오차범위 적용

                    // This block only chooses the number shown. A non-boss hit by an execute in
                    // repeat mode (Rank_Dungeon_Mode 0) shows 0 labelled Death; every other case
                    // shows the computed damage in critical or normal style. The kill itself
                    // happens later, when HP is set.
                    if (IsExecute.Equals("Y")) {
                        if (Enemy_Type.IndexOf("Boss").Equals(-1)) {
                            if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {   // 반복모드
                                arr.Clear();
                                arr.Add("Normal");
                                arr.Add(0f);
                                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                                arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
                                arr.Add(null);
                                arr.Add("Death");
                                Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                            }
                            else {
                                arr.Clear();
                                arr.Add("Normal");
                                arr.Add(DamageAmount_int);
                                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                                if (IsCritical.Equals("Y")) {
                                    arr.Add(Battle_Manager_Cntr.DamageValue.Critical.GetHashCode());
                                }
                                else {
                                    arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
                                }
                                Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                            }
                        }
                        else {
                            arr.Clear();
                            arr.Add("Normal");
                            arr.Add(DamageAmount_int);
                            arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                            if (IsCritical.Equals("Y")) {
                                arr.Add(Battle_Manager_Cntr.DamageValue.Critical.GetHashCode());
                            }
                            else {
                                arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
                            }
                            Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                        }
                    }
                    else {
                        arr.Clear();
                        arr.Add("Normal");
                        arr.Add(DamageAmount_int);
                        arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                        if (IsCritical.Equals("Y")) {
                            arr.Add(Battle_Manager_Cntr.DamageValue.Critical.GetHashCode());
                        }
                        else {
                            arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
                        }
                        Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                    }

                    // 출혈
                    if (IsBleeding.Equals("Y") && SkillAbnormality != "Blood") {       // 출혈이며 반전되는 스킬 효과가 아닐 때
                        arr.Clear();
                        arr.Add("Ani_Blood");
                        arr.Add(EnemyPositionPoint.transform.Find("Body").position + new Vector3(-1, 0, 0));
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 90));
                        arr.Add(this.gameObject);
                        Ani_Manager.SendMessage("CallAni", arr);

                        Team.transform.Find("Princess_" + KillerNo_str).gameObject.SendMessage("SuckBlood");
                    }
                    else {
                        arr.Clear();
                        arr.Add("Ani_Blood_1");
                        arr.Add(EnemyPositionPoint.transform.Find("Blood_1").position);
                        arr.Add(new Vector3(-0.5f, 0.5f, 0));
                        arr.Add(new Vector3(0, 0, -20));
                        Ani_Manager.SendMessage("CallAni", arr);
                    }

                    // 출혈, 맹독
                    if (IsPoison.Equals("Y")) {            // 맹독 유무
                        if (SkillAbnormality != "Bleeding" && BleedingPoisonDamage >= 1) {    // 반전되는 스킬 효과가 아닐 때
                            if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {   // 반복모드
                                string Checker = "Y";

                                // An existing Ani_Bleeding child is reactivated instead of
                                // spawning another, so repeated hits keep a single effect. Boss_Z
                                // keeps these effects under its Body child; other types keep them
                                // directly under this transform.
                                if (Enemy_Type != "Boss_Z") {
                                    for (int i = 0; i < this.transform.childCount; i++) {
                                        if (this.transform.GetChild(i).name.Equals("Ani_Bleeding")) {
                                            this.transform.GetChild(i).gameObject.SetActive(true);
                                            Checker = "N";
                                            break;
                                        }
                                    }
                                }
                                else {
                                    for (int i = 0; i < this.transform.Find("Body").childCount; i++) {
                                        if (this.transform.Find("Body").GetChild(i).name.Equals("Ani_Bleeding")) {
                                            this.transform.Find("Body").GetChild(i).gameObject.SetActive(true);
                                            Checker = "N";
                                            break;
                                        }
                                    }
                                }

                                // Checker stays "Y" only when no Ani_Bleeding child was found, and
                                // only then is a new effect requested with the right parent.
                                if (Checker.Equals("Y")) {
                                    if (Enemy_Type != "Boss_Z") {
                                        arr.Clear();
                                        arr.Add("Ani_Bleeding");
                                        arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                        arr.Add(new Vector3(2, 2, 0));
                                        arr.Add(new Vector3(0, 0, 0));
                                        arr.Add(this.gameObject);
                                        Ani_Manager.SendMessage("CallAni", arr);
                                    }
                                    else {
                                        arr.Clear();
                                        arr.Add("Ani_Bleeding");
                                        arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                        arr.Add(new Vector3(2, 2, 0));
                                        arr.Add(new Vector3(0, 0, 0));
                                        arr.Add(this.transform.Find("Body").gameObject);
                                        Ani_Manager.SendMessage("CallAni", arr);
                                    }
                                }

                                // The attacker's entry must already exist as a float, or the cast
                                // fails. Remove followed by Add replaces the value, because Add on
                                // an existing key throws. The 0.8% uses HP before this hit is
                                // subtracted, so HP 5000 adds 40 on top of BleedingPoisonDamage.
                                float temp_Bleeding_Princess = (float)HT_Bleeding_Princess[KillerNo_str];
                                HT_Bleeding_Princess.Remove(KillerNo_str);
                                HT_Bleeding_Princess.Add(KillerNo_str, temp_Bleeding_Princess + (BleedingPoisonDamage + (HP * 0.008f)));   // 출혈 수치 + 현재 체력의 0.8% 만큼 데미지 추가

                                Bleeding_Mark.gameObject.SetActive(true);
                                Bleeding_Mark.fillAmount = 1;
                            }
                        }
                    }

                    // Skipped when the effect is Stun or StunSkill, because the switch below
                    // applies the stun for those cases, so one hit does not stun twice.
                    if (IsStun.Equals("Y")) {        // 기절 유무
                        if (SkillAbnormality != "Stun" && SkillAbnormality != "StunSkill") {     // 스턴 스킬과 반전되는 스킬 효과가 아닐 때
                            Stun();
                        }
                    }

                    // Normal and any unlisted effect change nothing. SkillLevel is truncated to an
                    // int for StunSkill and DEFDown.
                    switch (SkillAbnormality) {    // 스킬 효과 적용
                        case "Normal":

                            break;
                        case "Stun":   // 스턴 스킬 효과
                            Stun();
                            break;
                        case "StunSkill":    // 패턴의 기절 스킬 효과
                            StunSkill((int)SkillLevel);
                            break;
                        case "Push":   // 물러나게 하는 스킬 효과
                            Push();
                            break;
                        case "Pull":   // 끌어당기는 스킬 효과
                            Pull();
                            break;
                        case "DEFDown":     // 방어력 감소 효과
                            arr.Clear();
                            arr.Add("ArmorBreak");
                            Sound_Manager.SendMessage("CallClip", arr);

                            DEFDown_Mark.gameObject.SetActive(true);
                            DEFDown_Mark.fillAmount = 1;
                            // Each DEFDown hit refills the mark and overwrites its level rather
                            // than stacking.
                            DEFDown_Mark_Level = (int)SkillLevel;
                            break;
                        case "Bleeding":    // 출혈 효과
                            // Uses the same reuse-or-spawn effect logic as the poison-hit block,
                            // again only in repeat mode. Here SkillLevel is added instead of
                            // BleedingPoisonDamage, so HP 5000 at skill level 10 adds 50.
                            if (SkillLevel >= 1) {
                                if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {   // 반복모드

                                    string Checker = "Y";

                                    if (Enemy_Type != "Boss_Z") {
                                        for (int i = 0; i < this.transform.childCount; i++) {
                                            if (this.transform.GetChild(i).name.Equals("Ani_Bleeding")) {
                                                this.transform.GetChild(i).gameObject.SetActive(true);
                                                Checker = "N";
                                                break;
                                            }
                                        }
                                    }
                                    else {
                                        for (int i = 0; i < this.transform.Find("Body").childCount; i++) {
                                            if (this.transform.Find("Body").GetChild(i).name.Equals("Ani_Bleeding")) {
                                                this.transform.Find("Body").GetChild(i).gameObject.SetActive(true);
                                                Checker = "N";
                                                break;
                                            }
                                        }
                                    }

                                    if (Checker.Equals("Y")) {
                                        if (Enemy_Type != "Boss_Z") {
                                            arr.Clear();
                                            arr.Add("Ani_Bleeding");
                                            arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                            arr.Add(new Vector3(2, 2, 0));
                                            arr.Add(new Vector3(0, 0, 0));
                                            arr.Add(this.gameObject);
                                            Ani_Manager.SendMessage("CallAni", arr);
                                        }
                                        else {
                                            arr.Clear();
                                            arr.Add("Ani_Bleeding");
                                            arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                            arr.Add(new Vector3(2, 2, 0));
                                            arr.Add(new Vector3(0, 0, 0));
                                            arr.Add(this.transform.Find("Body").gameObject);
                                            Ani_Manager.SendMessage("CallAni", arr);
                                        }
                                    }

                                    float temp_Bleeding_Princess = (float)HT_Bleeding_Princess[KillerNo_str];
                                    HT_Bleeding_Princess.Remove(KillerNo_str);
                                    HT_Bleeding_Princess.Add(KillerNo_str, temp_Bleeding_Princess + SkillLevel + (HP * 0.008f));   // 출혈 수치 + 스킬 수치(영혼 수치) + 적 현재 체력 0.8% 만큼 추가 적용

                                    Bleeding_Mark.gameObject.SetActive(true);
                                    Bleeding_Mark.fillAmount = 1;
                                }
                            }
                            break;
                        case "Poison":    // 맹독 효과
                            // Poison mirrors the bleeding case with the Ani_Poison effect at half
                            // the scale and the HT_Poison_Princess table. It adds SkillLevel plus
                            // 1% of current HP, so HP 5000 at level 10 adds 60.
                            if (SkillLevel >= 1) {
                                if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {   // 반복모드

                                    string Checker = "Y";

                                    if (Enemy_Type != "Boss_Z") {
                                        for (int i = 0; i < this.transform.childCount; i++) {
                                            if (this.transform.GetChild(i).name.Equals("Ani_Poison")) {
                                                this.transform.GetChild(i).gameObject.SetActive(true);
                                                Checker = "N";
                                                break;
                                            }
                                        }
                                    }
                                    else {
                                        for (int i = 0; i < this.transform.Find("Body").childCount; i++) {
                                            if (this.transform.Find("Body").GetChild(i).name.Equals("Ani_Poison")) {
                                                this.transform.Find("Body").GetChild(i).gameObject.SetActive(true);
                                                Checker = "N";
                                                break;
                                            }
                                        }
                                    }

                                    if (Checker.Equals("Y")) {
                                        if (Enemy_Type != "Boss_Z") {
                                            arr.Clear();
                                            arr.Add("Ani_Poison");
                                            arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                            arr.Add(new Vector3(1, 1, 0));
                                            arr.Add(new Vector3(0, 0, 0));
                                            arr.Add(this.gameObject);
                                            Ani_Manager.SendMessage("CallAni", arr);
                                        }
                                        else {
                                            arr.Clear();
                                            arr.Add("Ani_Poison");
                                            arr.Add(EnemyPositionPoint.transform.Find("Body").position);
                                            arr.Add(new Vector3(1, 1, 0));
                                            arr.Add(new Vector3(0, 0, 0));
                                            arr.Add(this.transform.Find("Body").gameObject);
                                            Ani_Manager.SendMessage("CallAni", arr);
                                        }
                                    }

                                    // As with bleeding, the attacker's entry must already hold a
                                    // float before it is read and replaced.
                                    float temp_Poison_Princess = (float)HT_Poison_Princess[KillerNo_str];
                                    HT_Poison_Princess.Remove(KillerNo_str);
                                    HT_Poison_Princess.Add(KillerNo_str, temp_Poison_Princess + SkillLevel + (HP * 0.01f));

                                    Poison_Mark.gameObject.SetActive(true);
                                    Poison_Mark.fillAmount = 1;
                                }
                            }
                            break;
                    }

                    // Stopping first restarts the hit-stop instead of stacking coroutines that
                    // would restore timeScale at different moments. StopCoroutine with a string
                    // only finds coroutines started by that same string name.
                    StopCoroutine("IE_StopSecond");  // 정지 초기화
                    StartCoroutine("IE_StopSecond");

                    // HP can fall below zero here; nothing in this method clamps it upward.
                    HP = HP - DamageAmount_int;     // 체력에 데미지 량만큼 감소 적용

                    // An execute kills any type without "Boss" in its name, whatever its HP and in
                    // any mode. Bosses only take the normal damage.
                    if (IsExecute.Equals("Y")) {
                        if (Enemy_Type.IndexOf("Boss").Equals(-1)) {
                            HP = 0;    // 보스가 아닌 적은 강제로 사망
                        }
                    }

                    // Both the death clip and the hurt clip are picked by appending Enemy_Type to
                    // a fixed prefix.
                    if (HP <= 0) {
                        arr.Clear();
                        arr.Add("Enemy_Die_" + Enemy_Type);
                        Sound_Manager.SendMessage("CallClip", arr);
                    }
                    else {
                        if (Status_Guard != "Guard") {
                            // 적 타격 소리
                            arr.Clear();
                            arr.Add("Enemy_Hurt_" + Enemy_Type);
                            Sound_Manager.SendMessage("CallClip", arr);
                        }

                        // There is no flinch trigger while this enemy is the one ETCM marks as
                        // attacking, or while it is guarding. A K-type enemy in the Front position
                        // also does not flinch.
                        if (ETCM.EnemyTeamAttack_No != Enemy_No && Status_Guard != "Guard") {
                            if (Enemy_Type.Equals("K")) {
                                if (Enemy_Position != "Front") {
                                    AnimatorEnemy.SetTrigger("hit_1");
                                }
                            }
                            else {
                                AnimatorEnemy.SetTrigger("hit_1");
                            }
                        }
                        // Cancelling first stops an earlier pending reset from cutting this flash
                        // short, and it leaves exactly one white reset queued.
                        CancelInvoke("ChangeColorWhite");    // 흰색 초기화
                        // On an ice floor the flash is blue, and the hit also drains 10 plus twice
                        // Princess_J_Skill_3_Level stamina, floored at 0. At level 5 that drains
                        // 20.
                        if (BMC.IceFloor_YN.Equals("Y")) {
                            ChangeColorBlue();
                            ST = ST - (10 + BMC.Princess_J_Skill_3_Level * 2);
                            if (ST < 0) {
                                ST = 0;
                            }
                        }
                        else {
                            ChangeColorRed();
                        }
                        Invoke("ChangeColorWhite", 0.1f);    // 0.1 초 후 흰색으로 복구
                    }

                    // 아군 타격 소리
                    arr.Clear();
                    // This sound plays for every landed hit, including the killing one.
                    arr.Add("Sword_Hurt");
                    Sound_Manager.SendMessage("CallClip", arr);

                    // Credits the post-defence damage to attacker 1 to 5, even when it is more
                    // than the HP that was left; any other number credits nobody. For an execute,
                    // the computed damage is credited, not the remaining HP.
                    switch (KillerNo_str) {
                        case "1":
                            Battle_Manager.GetComponent<Battle_Manager_Cntr>().Princess_1_DealAmount += DamageAmount_int;
                            break;
                        case "2":
                            Battle_Manager.GetComponent<Battle_Manager_Cntr>().Princess_2_DealAmount += DamageAmount_int;
                            break;
                        case "3":
                            Battle_Manager.GetComponent<Battle_Manager_Cntr>().Princess_3_DealAmount += DamageAmount_int;
                            break;
                        case "4":
                            Battle_Manager.GetComponent<Battle_Manager_Cntr>().Princess_4_DealAmount += DamageAmount_int;
                            break;
                        case "5":
                            Battle_Manager.GetComponent<Battle_Manager_Cntr>().Princess_5_DealAmount += DamageAmount_int;
                            break;
                    }

                    // Die runs before experience is handed out. Every object tagged Princess must
                    // carry a Princess_Cntr. The attacker gets 1.5 times EXP and the rest get the
                    // plain amount, so EXP 20 gives 30 and 20.
                    if (HP <= 0) {
                        Die();   // 사망

                        GameObject[] Princess = GameObject.FindGameObjectsWithTag("Princess");    // 처치한 캐릭터는 경험치를 1.5배 받음

                        for (int i = 0; i < Princess.Length; i++) {
                            if (KillerNo_str.Equals(Princess[i].GetComponent<Princess_Cntr>().Princess_No.ToString())) {
                                Princess[i].GetComponent<Princess_Cntr>().GetExp(EXP * 1.5f);    // 경험치 획득
                            }
                            else {
                                Princess[i].GetComponent<Princess_Cntr>().GetExp(EXP);    // 경험치 획득
                            }
                        }
                    }

                    // Also runs after a death, so the bars reflect the final HP.
                    SliderUpdate();    // 체력, 스태미너 슬라이더 재조정
                }
                else {
                    // An avoided hit only shows an Avoid number with value 0; HP, sounds, effects
                    // and credit are untouched.
                    arr.Clear();
                    arr.Add("Avoid");
                    arr.Add(0f);
                    arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                    arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
                    arr.Add(null);
                    arr.Add("Avoid");
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                }
            }
        }
    }

    /// <summary>
    /// Only stops the coroutine. If it stops during the wait, Time.timeScale stays at 0.01 until
    /// something else sets it.
    /// </summary>
    public void DeleteStopSecond() {
        StopCoroutine("IE_StopSecond");
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so 0.0003 at scale 0.01 is about 0.03 real seconds and
    /// lasts at least one frame. The restore is skipped when timeScale is 0, so a pause set
    /// meanwhile is kept.
    /// </summary>
    IEnumerator IE_StopSecond() {     // 타격을 당했을 때 잠깐 정지 효과
        Time.timeScale = 0.01f;

        yield return new WaitForSeconds(0.0003f);

        if (Time.timeScale != 0) {
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Reset order matters: status marks are cleared first, then skill_3 plays. Full HP and the
    /// Idle status let Hurt accept damage again, since it ignores only the Die status.
    /// </summary>
    public void ReLife() {
        ResetStatusMark();

        AnimatorEnemy.SetTrigger("skill_3");

        HP = HP_MAX;   // 체력 회복
        Status = "Idle";
    }

    /// <summary>
    /// 0.4 scaled seconds at scale 0.1 last about 4 real seconds. Unlike IE_StopSecond, it restores
    /// timeScale to 1 unconditionally.
    /// </summary>
    IEnumerator IE_SlowMotion() {     // 중보스등이 일정 수치 이상의 데미지를 받았을 때 잠깐 슬로우 효과
        Time.timeScale = 0.1f;

        yield return new WaitForSeconds(0.4f);

        Time.timeScale = 1f;
    }

    /// <summary>
    /// Shows Physics_Damage as a number labelled Angry, sets Status_Angry and calls ChangeColorRed.
    /// The pending white reset is cancelled and not queued again, so the red stays until something
    /// else changes the color.
    /// </summary>
    public void Angry() {
        arr.Clear();
        arr.Add("Normal");
        arr.Add(Physics_Damage);
        arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
        arr.Add(Battle_Manager_Cntr.DamageValue.Attack.GetHashCode());
        arr.Add(null);
        arr.Add("Angry");
        Damage_Value_Manager.SendMessage("CallDamageValue", arr);

        Status_Angry = "Angry";
        CancelInvoke("ChangeColorWhite");    // 흰색 초기화
        ChangeColorRed();    // 붉은색 변경
    }
}
