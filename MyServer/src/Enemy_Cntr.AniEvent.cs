/*
 * Turns animation-event strings into enemy actions. AniEventPower switches on the type string and
 * sends messages by name through SendMessage, such as "Hurt", "Heal", "ATKDown" or "DEFUp", to
 * princesses or enemies. Hurt payloads come from getAttackArr, built from an attack kind, the
 * target and the power multiplier. Targets come either from the Front/Middle/Back slots of TCM or
 * TeamControl_Manager, or from scene-wide tag searches. "AttackStart" saves the body's sorting
 * order in TempOrder and raises it, and "AttackEnd" writes TempOrder back, so the two must fire in
 * that order. Type strings that match no case do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class Enemy_Cntr : MonoBehaviour
{
    /// <summary>
    /// Only the Hurt payloads scale with power, defaulting to 1. Heal, buff, debuff and
    /// invincibility cases use Skill_Level and ignore power.
    /// </summary>
    public void AniEventPower(string type, float power = 1f)
    {
        switch (type)
        {
            case "AttackStart":
                // The check is a substring match on Enemy_Type, so any type containing "Boss"
                // takes this branch. Bosses are lifted to order 40, other enemies to 400.
                if (GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).tag.Equals("EnemyBody"))
                        {
                            // The boss branch overwrites TempOrder on every AttackStart. With
                            // several children tagged EnemyBody, the last one's order is the one
                            // kept.
                            TempOrder = transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder;
                            transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 40;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < transform.childCount; i++)
                    {
                        if (transform.GetChild(i).tag.Equals("EnemyBody"))
                        {
                            // A TempOrder of 0 counts as nothing saved yet. A non-boss keeps its
                            // first saved order, so a second AttackStart does not store the raised
                            // 400. Nothing in this method sets TempOrder back to 0, so that first
                            // value is reused by later attacks.
                            if (TempOrder.Equals(0))
                            {
                                TempOrder = transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder;
                            }
                            transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 400;
                        }
                    }
                }

                break;
            case "AttackFront":
                // A slot left null means the hit is skipped and nothing else is targeted.
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.FrontPrincess, power));
                break;
            case "AttackMiddle":
                if (TCM.MiddlePrincess != null) TCM.MiddlePrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.MiddlePrincess, power));
                break;
            case "AttackBack":
                if (TCM.BackPrincess != null) TCM.BackPrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.BackPrincess, power));
                break;
            case "AttackIn":
                // The "In" variants skip princesses whose Princess_Position is "Tag" or "Support".
                // Every Princess-tagged object is expected to carry a Princess_Cntr, since its
                // position is read directly.
                GameObject[] Princesses_AttackIn = GameObject.FindGameObjectsWithTag("Princess");
                for (int u = 0; u < Princesses_AttackIn.Length; u++)
                {
                    if (Princesses_AttackIn[u].GetComponent<Princess_Cntr>().Princess_Position != "Tag" && Princesses_AttackIn[u].GetComponent<Princess_Cntr>().Princess_Position != "Support") Princesses_AttackIn[u].SendMessage("Hurt", getAttackArr("Normal", Princesses_AttackIn[u], power));
                }
                break;
            case "AttackBackFirst":
                // Hits only the first filled slot, searching from back to front. With the back
                // slot empty and the middle filled, only the middle princess is hurt.
                if (TCM.BackPrincess != null) TCM.BackPrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.BackPrincess, power));
                else if (TCM.MiddlePrincess != null) TCM.MiddlePrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.MiddlePrincess, power));
                else if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Normal", TCM.FrontPrincess, power));
                break;
            case "AttackAll":
                // Unlike "AttackIn", no position filter applies, so Tag and Support princesses are
                // hurt too.
                GameObject[] Princesses_AttackAll = GameObject.FindGameObjectsWithTag("Princess");
                for (int u = 0; u < Princesses_AttackAll.Length; u++)
                {
                    Princesses_AttackAll[u].SendMessage("Hurt", getAttackArr("Normal", Princesses_AttackAll[u], power));
                }
                break;
            case "StunAll":
                GameObject[] Princesses_StunAll = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_StunAll.Length; v++)
                {
                    Princesses_StunAll[v].SendMessage("Hurt", getAttackArr("Stun", Princesses_StunAll[v], power));
                }
                break;
            case "StunIn":
                GameObject[] Princesses_StunIn = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_StunIn.Length; v++)
                {
                    if (Princesses_StunIn[v].GetComponent<Princess_Cntr>().Princess_Position != "Tag" && Princesses_StunIn[v].GetComponent<Princess_Cntr>().Princess_Position != "Support") Princesses_StunIn[v].SendMessage("Hurt", getAttackArr("Stun", Princesses_StunIn[v], power));
                }
                break;
            case "StunFront":
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Stun", TCM.FrontPrincess, power));
                break;
            case "StunRandom":
                GameObject[] Princesses_StunRandom = GameObject.FindGameObjectsWithTag("Princess");
                // The TargetPrincess field is cleared so the loop runs at least once. It keeps
                // drawing until it finds a princess not at "Tag", so Support princesses can be
                // chosen. The loop only ends if at least one such princess exists.
                TargetPrincess = null;
                while (TargetPrincess == null)
                {
                    // The int overload of RandomRange excludes the upper bound, so the index stays
                    // in [0, Length).
                    TargetPrincess = Princesses_StunRandom[UnityEngine.Random.RandomRange(0, Princesses_StunRandom.Length)];
                    if (TargetPrincess.GetComponent<Princess_Cntr>().Princess_Position.Equals("Tag"))
                    {
                        TargetPrincess = null;
                    }
                }
                TargetPrincess.SendMessage("Hurt", getAttackArr("Stun", TargetPrincess, power));
                break;
            case "HealSelf":
                Heal(this.Skill_Level);
                break;
            case "HealAll":
                GameObject[] Enemies_HealAll = GameObject.FindGameObjectsWithTag("Enemy");
                for (int v = 0; v < Enemies_HealAll.Length; v++)
                {
                    // Heal goes to every Enemy-tagged object, this one included when it carries
                    // the tag.
                    Enemies_HealAll[v].SendMessage("Heal", Skill_Level);
                }
                break;
            case "AttackEnd":
                // ETCM.InitAction runs before the sorting orders are restored from TempOrder.
                ETCM.InitAction();

                for (int i = 0; i < transform.childCount; i++)
                {
                    if (transform.GetChild(i).tag.Equals("EnemyBody"))
                    {
                        // Every EnemyBody child gets the same saved value, even if the children
                        // started with different orders.
                        transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = TempOrder;
                    }
                }
                break;
            case "ATKDownFront":
                // Debuffs go through the "ATKDown" message with Skill_Level as the amount, not
                // through getAttackArr.
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("ATKDown", Skill_Level);
                break;
            case "ATKDownAll":
                GameObject[] Princesses_ATKDownAll = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_ATKDownAll.Length; v++)
                {
                    Princesses_ATKDownAll[v].SendMessage("ATKDown", Skill_Level);
                }
                break;
            case "ATKUpSelf":
                // The "Self" buffs call this component's own method directly. The "All" and
                // "Random" forms use SendMessage on other objects.
                ATKUp(this.Skill_Level);
                break;
            case "ATKUpAll":
                GameObject[] Enemies_ATKUpAll = GameObject.FindGameObjectsWithTag("Enemy");
                for (int v = 0; v < Enemies_ATKUpAll.Length; v++)
                {
                    Enemies_ATKUpAll[v].SendMessage("ATKUp", Skill_Level);
                }
                break;
            case "DEFUpSelf":
                DEFUp(this.Skill_Level);
                break;
            case "DEFUpAll":
                GameObject[] Enemies_DEFUpAll = GameObject.FindGameObjectsWithTag("Enemy");
                for (int v = 0; v < Enemies_DEFUpAll.Length; v++)
                {
                    Enemies_DEFUpAll[v].SendMessage("DEFUp", Skill_Level);
                }
                break;
            case "DEFUpRandom":
                GameObject[] Enemies_DEFUpRandom = GameObject.FindGameObjectsWithTag("Enemy");
                // The pick is uniform over all Enemy-tagged objects, this one included, with no
                // position filter.
                Enemies_DEFUpRandom[UnityEngine.Random.RandomRange(0, Enemies_DEFUpRandom.Length)].SendMessage("DEFUp", Skill_Level);
                break;
            case "STRegenUpSelf":
                STRegenUp(this.Skill_Level);
                break;
            case "STRegenUpAll":
                GameObject[] Enemies_STRegenUpAll = GameObject.FindGameObjectsWithTag("Enemy");
                for (int v = 0; v < Enemies_STRegenUpAll.Length; v++)
                {
                    Enemies_STRegenUpAll[v].SendMessage("STRegenUp", Skill_Level);
                }
                break;
            case "STRegenUpRandom":
                GameObject[] Enemies_STRegenUpRandom = GameObject.FindGameObjectsWithTag("Enemy");
                Enemies_STRegenUpRandom[UnityEngine.Random.RandomRange(0, Enemies_STRegenUpRandom.Length)].SendMessage("STRegenUp", Skill_Level);
                break;
            case "MoveLeft":
                // The message is sent twice, so the team manager's MoveLeft handler runs twice for
                // one event. The same holds for MoveRight.
                EnemyTeamControl_Manager.SendMessage("MoveLeft");
                EnemyTeamControl_Manager.SendMessage("MoveLeft");
                break;
            case "MoveRight":
                EnemyTeamControl_Manager.SendMessage("MoveRight");
                EnemyTeamControl_Manager.SendMessage("MoveRight");
                break;
            case "Push":
                // Push always hits the front slot and Pull the back slot. Only the attack kind
                // passed to getAttackArr differs from a normal hit.
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Push", TCM.FrontPrincess, power));
                break;
            case "Pull":
                if (TCM.BackPrincess != null) TCM.BackPrincess.SendMessage("Hurt", getAttackArr("Pull", TCM.BackPrincess, power));
                break;
            case "PoisonAll":
                GameObject[] Princesses_Poison = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_Poison.Length; v++)
                {
                    Princesses_Poison[v].SendMessage("Hurt", getAttackArr("Poison", Princesses_Poison[v], power));
                }
                break;
            case "PoisonIn":
                GameObject[] Princesses_PoisonIn = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_PoisonIn.Length; v++)
                {
                    if (Princesses_PoisonIn[v].GetComponent<Princess_Cntr>().Princess_Position != "Tag" && Princesses_PoisonIn[v].GetComponent<Princess_Cntr>().Princess_Position != "Support") Princesses_PoisonIn[v].SendMessage("Hurt", getAttackArr("Poison", Princesses_PoisonIn[v], power));
                }
                break;
            case "PoisonFront":
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Poison", TCM.FrontPrincess, power));
                break;
            case "PoisonMiddle":
                if (TCM.MiddlePrincess != null) TCM.MiddlePrincess.SendMessage("Hurt", getAttackArr("Poison", TCM.MiddlePrincess, power));
                break;
            case "BleedingFront":
                if (TCM.FrontPrincess != null) TCM.FrontPrincess.SendMessage("Hurt", getAttackArr("Bleeding", TCM.FrontPrincess, power));
                break;
            case "BleedingMiddle":
                if (TCM.MiddlePrincess != null) TCM.MiddlePrincess.SendMessage("Hurt", getAttackArr("Bleeding", TCM.MiddlePrincess, power));
                break;
            case "BleedingAll":
                GameObject[] Princesses_Bleeding = GameObject.FindGameObjectsWithTag("Princess");
                for (int v = 0; v < Princesses_Bleeding.Length; v++)
                {
                    Princesses_Bleeding[v].SendMessage("Hurt", getAttackArr("Bleeding", Princesses_Bleeding[v], power));
                }
                break;
            case "FrontPosition":
                // Enemy_Position is set before ETCM.CheckEnemyPosition runs, so the check reads
                // the new value.
                Enemy_Position = "Front";
                ETCM.CheckEnemyPosition();
                break;
            case "MiddlePosition":
                Enemy_Position = "Middle";
                ETCM.CheckEnemyPosition();
                break;
            case "BackPosition":
                Enemy_Position = "Back";
                ETCM.CheckEnemyPosition();
                break;
            case "InvincibleAll":
                GameObject[] Enemies_Invincible = GameObject.FindGameObjectsWithTag("Enemy");
                for (int w = 0; w < Enemies_Invincible.Length; w++)
                {
                    // Each enemy must have the CanvasUI/Status_Mark/Invincible_Mark chain with an
                    // Image component. Setting fillAmount to 0.7 makes the mark visible.
                    Enemies_Invincible[w].transform.Find("CanvasUI").transform.Find("Status_Mark").transform.Find("Invincible_Mark").transform.GetComponent<Image>().fillAmount = 0.7f;
                    Enemies_Invincible[w].GetComponent<Enemy_Cntr>().Invincible_Mark_Level = this.Skill_Level;
                    // The guard count is 2 plus the caster's Skill_Level, so level 3 gives 5.
                    // Every enemy receives the caster's level, not its own.
                    Enemies_Invincible[w].GetComponent<Enemy_Cntr>().Gaurd_Count = 2 + this.Skill_Level;
                }
                break;
            case "RemoveBuffAll":
                GameObject[] Princesses_RemoveBuff = GameObject.FindGameObjectsWithTag("Princess");
                for (int m = 0; m < Princesses_RemoveBuff.Length; m++)
                {
                    // RemoveBuff is called directly on Princess_Cntr rather than through
                    // SendMessage, so each princess must have that component.
                    Princesses_RemoveBuff[m].GetComponent<Princess_Cntr>().RemoveBuff();
                }
                break;
            case "RemoveBehaviorAll":
                GameObject[] Princesses_RemoveBehavior = GameObject.FindGameObjectsWithTag("Princess");
                for (int m = 0; m < Princesses_RemoveBehavior.Length; m++)
                {
                    Princesses_RemoveBehavior[m].GetComponent<Princess_Cntr>().RemoveBehavior();
                }
                break;
            case "AttackRandom":
                GameObject TargetPrincess_Random;
                // The front slot is always counted, even when it is null or dead. Middle and back
                // are counted only when present with HP above 0.
                int Princesses_Cnt = 1;
                if (TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().MiddlePrincess != null && TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().MiddlePrincess.GetComponent<Princess_Cntr>().HP > 0)
                {
                    Princesses_Cnt += 1;
                }
                if (TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().BackPrincess != null && TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().BackPrincess.GetComponent<Princess_Cntr>().HP > 0)
                {
                    Princesses_Cnt += 1;
                }
                // The roll falls in [0, Princesses_Cnt). With middle and back both alive, the
                // count is 3 and each slot gets 1 in 3. With only one of them alive, the count is
                // 2 and a roll of 1 goes to whichever of them is alive.
                int RandomNumber = UnityEngine.Random.RandomRange(0, Princesses_Cnt);
                // When middle is absent or dead but back is alive, the count is 2 and this remap
                // sends a roll of 1 to slot 2. If both are absent or dead, the count is 1 and the
                // roll is always 0.
                if (RandomNumber == 1 && (TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().MiddlePrincess == null || TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().MiddlePrincess.GetComponent<Princess_Cntr>().HP <= 0)) RandomNumber = 2;
                switch (RandomNumber)
                {
                    case 0:
                        // If the front slot is null, a roll of 0 lands nothing and no other slot
                        // is tried.
                        TargetPrincess_Random = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().FrontPrincess;
                        if (TargetPrincess_Random != null) TargetPrincess_Random.SendMessage("Hurt", getAttackArr("Normal", TargetPrincess_Random, power));
                        break;
                    case 1:
                        TargetPrincess_Random = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().MiddlePrincess;
                        if (TargetPrincess_Random != null) TargetPrincess_Random.SendMessage("Hurt", getAttackArr("Normal", TargetPrincess_Random, power));
                        break;
                    case 2:
                        TargetPrincess_Random = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>().BackPrincess;
                        if (TargetPrincess_Random != null) TargetPrincess_Random.SendMessage("Hurt", getAttackArr("Normal", TargetPrincess_Random, power));
                        break;
                }
                break;
        }
    }
    public void AniEffect(string type)
    {
        // The team's effect status is set to "Effecting" before the coroutine starts.
        ETCM.EnemyTeamEffect_Status = "Effecting";
        // The string overload starts a coroutine named "IE_AniEffect" on this MonoBehaviour and
        // passes type as its single argument.
        StartCoroutine("IE_" + "AniEffect", type);
    }
}
