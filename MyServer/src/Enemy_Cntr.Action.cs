/*
 * Chooses and carries out at most one move per call for a battle enemy, paying for it with the
 * enemy's Behavior points. Action first checks shared battle state read from ETCM and BMC and its
 * own Status. It then draws a roll and, through Enemy_Type, turns that roll into a numbered slot
 * stored in Next_Action, using a band table that some types gate on marks, HP, position or TCM's
 * princesses. A second switch for the same type maps the slot to a Skill id and a point cost, and
 * fires only when Behavior covers that cost. Next_Action, Behavior and, for type K, Status_Guard
 * stay on the instance between calls, so a move picked in one call may be paid for in a later one.
 * Behavior is never raised in this method.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class Enemy_Cntr : MonoBehaviour {
    /// <summary>
    /// Runs one decision step for this enemy. Next_Action holds a pending move that carries over
    /// between calls. At 0 nothing is chosen, so a band is rolled. Any other value is kept, without
    /// rolling again, until Behavior can pay for that move. A move fires only when its points are
    /// covered, and only then does Next_Action go back to 0. While the points are short, the enemy
    /// keeps waiting on the same move and never switches to a cheaper one.
    /// </summary>
    public void Action() {
        // Acts only when no enemy team attack is running, this enemy is neither stunned nor dead,
        // and the battle has not ended. Otherwise nothing changes, including a pending
        // Next_Action, which is picked up again on a later call. The checks compare exact strings,
        // so a differently spelled status does not block.
        if (ETCM.EnemyTeamAttack_Status.Equals("None") && Status != "Stun" && Status != "Die" && BMC.BattleEnd_YN.Equals("N")) {
            // RandomRange(int, int) leaves out its upper bound, so the roll is 0 to 100 inclusive,
            // which is 101 values. Every table below stops at "< 100", so a roll of exactly 100
            // matches no band and leaves Next_Action at 0. That call does nothing and the next
            // call rolls again. Band sizes are out of 101: "< 70" is 70 of 101 values, about 69%.
            // The roll is made even when a move is already pending, and then it goes unused.
            int RandomNumber = UnityEngine.Random.RandomRange(0, 101);
            // Every case below takes the same two steps in one call: a roll phase that runs only
            // while Next_Action is 0, then a pay phase that runs every time. Because both steps
            // share the call, a move picked with enough points fires at once. Example for Boss_A
            // at Behavior 2: a roll of 10 sets slot 1, the pay phase sees 2 > 1, calls Skill("1"),
            // and leaves Behavior 0 and Next_Action 0. Adding a type means adding both steps
            // inside one case.
            switch (Enemy_Type) {
                //보스
                case "Boss_A":
                    // Roll phase for Boss_A: 0–69 picks slot 1, and 70–99 picks slot 2 unless the
                    // stun gate blocks it. A slot left pending by an earlier call skips this whole
                    // block, so neither the band table nor the stun mark is read again until that
                    // slot fires.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 100) {
                            // A mark filled above 0.3 counts as still active, so this band is
                            // skipped and the call does nothing. The check runs once, at roll
                            // time. If the mark rises while the chosen move waits for points, the
                            // move still fires.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                // Next_Action is already 0 inside this branch, so it stays empty.
                                // The pay switch then finds no matching case, and the call ends
                                // with no skill and no points spent.
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//기절
                            }

                        }
                    }
                    // The lone semicolon is an empty statement with no effect. Control always goes
                    // on to the pay switch, whether or not the roll phase chose anything.
                    ;
                    // "Behavior > n" means the move needs n + 1 points. No move in this method
                    // subtracts more than its guard allows, so starting from zero or more,
                    // Behavior never drops below zero here. Example: Behavior 3, cost 2, so it
                    // fires and leaves 1. At Behavior 1 it waits, and Next_Action stays 1 for the
                    // next call.
                    switch (Next_Action) {
                        case 1:
                            // Skill is called before the cost is taken and before Next_Action is
                            // cleared. Anything Skill reads from this enemy therefore still sees
                            // Behavior as it was before this move was paid for, and Next_Action
                            // still holds the slot being fired.
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 has the same 2-point price as slot 1. For Boss_A the roll
                            // decides only which skill fires, never how long the enemy waits for
                            // points.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    // The break leaves the Enemy_Type switch. Every case ends this way, so exactly
                    // one type's table runs per call.
                    break;
                // Boss_B: slot 1 covers rolls 0–69 and slot 2 covers 70–99 when HP is at or below
                // half. Both cost one point, so any pending move fires on the first call that
                // finds Behavior at 1 or more.
                case "Boss_B":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 100) {
                            // This band is taken only when HP is at or below half of HP_MAX.
                            // Example: with HP_MAX 200 it is skipped while HP is above 100 and can
                            // be chosen at exactly 100. The product is a float, so an odd maximum
                            // such as 101 gives a cut at 50.5.
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//회복
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: with HP 150 of 200, a roll of 85 picks nothing this call. A
                            // roll of 40 with Behavior 0 sets slot 1, which waits. The next call
                            // with Behavior 1 fires Skill("2") and leaves 0 without consulting the
                            // band table again.
                            if (Behavior > 0) {
                                // Slot numbers are local to each enemy type and do not match Skill
                                // ids. Here slot 1 fires Skill("2") and slot 2 fires Skill("3").
                                // Changing a band means editing both the roll above and this
                                // switch.
                                Skill("2");
                                // Behavior-- takes exactly the one point the guard above requires,
                                // so 1 goes to 0 and never below.
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Boss_C uses Boss_B's 70/30 bands and half-HP gate, but slot 1 fires Skill("1")
                // and slot 2 fires Skill("2"), as Boss_A does. Its two slots cost different
                // amounts.
                case "Boss_C":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 100) {
                            // Same half-HP rule as Boss_B: skipped while HP is above half of
                            // HP_MAX.
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//회복
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slot 1 costs 2 and slot 2 costs 1, so a pending slot 1 blocks the
                            // cheaper slot 2 until 2 points are available.
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 30. Slot 1 is chosen but 1 > 1 fails,
                                // so it waits. If HP then drops to half, the 70–99 band still
                                // cannot be picked, because the roll phase is skipped until slot 1
                                // fires.
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 is the half-HP move. With at least one point it fires in the
                            // same call it is picked.
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_D has the same shape as Boss_A: 70/30 bands, the stun gate read at roll
                // time, Skill("1") and Skill("2"), and a 2-point cost on both slots.
                case "Boss_D":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 100) {
                            // Same stun-mark gate as Boss_A, checked only at roll time.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//광역
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Example: Behavior 2, front princess stun mark 0.2, roll 90. Slot 2
                            // is chosen, 2 > 1 passes, Skill("2") fires, and Behavior ends at 0 in
                            // that one call.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_E has three slots behind two different gates. The else-if chain checks the
                // bands in order, so any one roll meets at most one gate.
                case "Boss_E":
                    if (Next_Action.Equals(0)) {
                        // The bands are 0–49 for slot 1, 50–74 for slot 2 unless the front
                        // princess's stun mark is above 0.3, and 75–99 for slot 3 only at half HP
                        // or less.
                        if (RandomNumber < 50) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 75) {
                            // Example: with the stun mark at 0.5, a roll of 60 picks nothing. A
                            // roll of 80 can still pick slot 3 if HP is at or below half, because
                            // the two gates do not depend on each other.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//랜덤
                            }

                        }
                        else if (RandomNumber < 100) {
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//회복
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slots 1 and 3 each need one point. Example: Behavior 1, HP 40 of
                            // 100, roll 90. Slot 3 is chosen and fires Skill("3") in the same
                            // call, leaving 0.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2, while slots 1 and 3 cost 1.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_F has three one-point slots. Rolls 0–34 and 35–69 always choose, and 70–99
                // chooses only while this enemy's StaminaRegenUp mark is at 0.3 or below.
                case "Boss_F":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//B
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own StaminaRegenUp mark, not the princess's.
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//C
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Every Boss_F slot costs 1, so a pending move waits only until
                            // Behavior reaches 1. Which slot is pending never changes how long
                            // that takes.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_G splits the rolls 50/50 between its two slots. Each costs one point.
                case "Boss_G":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDefenceUp mark. Above 0.3 the 50–99
                            // band picks nothing.
                            if (PhygicsDefenceUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//b
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Slot 1 fires Skill("2") and slot 2 fires Skill("3"). Skill("1")
                                // is never reached from this type.
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Boss_H: 0–49 picks slot 1, 50–69 picks slot 2, and 70–99 picks slot 3 while this
                // enemy's PhygicsDamageUp mark is at 0.3 or below.
                case "Boss_H":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDamageUp mark.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//c
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2, and the others cost 1.
                            if (Behavior > 1) {
                                // Example: Behavior 1 with slot 2 pending. The move waits, and
                                // even a full PhygicsDamageUp mark does not clear it, because that
                                // mark is read only in the roll phase and only for band 3.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Boss_I gates its third band on the same mark as Boss_H, but every Boss_I slot
                // costs one point.
                case "Boss_I":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDamageUp mark. The bands are
                            // 35/35/30 out of 0–99.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//c
                            }

                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: Behavior 3, PhygicsDamageUp mark 0.1, roll 80. Slot 3 is
                            // chosen and fires in the same call, leaving Behavior 2. The next call
                            // draws and uses a fresh roll.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_Z has no gates. 0–69 picks slot 1 and 70–99 picks slot 2, so every roll
                // below 100 chooses a move.
                case "Boss_Z":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: Behavior 1, roll 10. Skill("1") fires at once and Behavior
                            // goes to 0.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 needs 5 points. If it is chosen at Behavior 3, the enemy does
                            // nothing until Behavior reaches 5, even though slot 1 would be
                            // affordable. It then spends all 5 and leaves 0.
                            if (Behavior > 4) {
                                Skill("2");
                                Behavior = Behavior - 5;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "Boss_PA":
                    // Even split: 0–49 picks slot 1, which uses the plain "Attack" skill id, and
                    // 50–99 picks slot 2.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // "Attack" is passed to Skill as a named id. Skill takes a string
                                // in every case here, so named and numbered ids travel through the
                                // same parameter.
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Example: Behavior 1, roll 60. Slot 2 is chosen and waits. The next
                            // call that finds Behavior at 2 fires Skill("1") and leaves 0.
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "Boss_PB":
                    // Same table and costs as Boss_PA.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_PC has no gates. Slot 1 uses "Attack" for one point, and slots 2 and 3 fire
                // Skill("1") and Skill("2") for two points each.
                case "Boss_PC":
                    if (Next_Action.Equals(0)) {
                        // The bands are 33, 33 and 34 values wide (0–32, 33–65, 66–99), so slot 3
                        // is slightly more likely.
                        if (RandomNumber < 33) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 66) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//c
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Example: Behavior 1, roll 70. Slot 3 is chosen but needs 2, so it
                            // waits, and the one-point "Attack" stays out of reach until it fires.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "Boss_PD":
                    // Same table and costs as Boss_PC.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 66) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//c
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_PE uses the same 50/50 bands, Skill ids and costs as Boss_PA, with no
                // gates.
                case "Boss_PE":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_PF uses Boss_PC's 33/33/34 bands with no gates, but a different cost for
                // slot 2.
                case "Boss_PF":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 66) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//c
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Here slot 2 costs only 1 point, unlike the other three-slot P types.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 alone costs 2 here. Example: Behavior 1, roll 80. Slot 3
                            // waits. A later call at Behavior 2 fires Skill("2") and leaves 0.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_PG has the same bands, Skill ids and costs as Boss_PA.
                case "Boss_PG":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Boss_PH splits 50/50 with no gates, so a roll below 100 always leaves a move
                // pending.
                case "Boss_PH":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Both slots cost 1 point.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Boss_PK uses the bands 0–32, 33–65 and 66–99, with costs of 1, 3 and 2.
                case "Boss_PK":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 66) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//c
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 needs 3 points.
                            if (Behavior > 2) {
                                Skill("1");
                                // Example: at Behavior 4, slot 2 fires Skill("1") and leaves 1. At
                                // Behavior 2 it waits instead.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Boss_PJ splits 50/50 between a one-point "Attack" and a three-point Skill("1"),
                // with no gates.
                case "Boss_PJ":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//b
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("Attack");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 needs 3 points. While it waits, the 1-point attack cannot
                            // fire.
                            if (Behavior > 2) {
                                // Example: a roll of 55 at Behavior 0 sets slot 2. Calls at
                                // Behavior 1 and 2 change nothing. At Behavior 3 it fires and
                                // leaves 0.
                                Skill("1");
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                //일반
                case "A":
                    // Type A: 0–69 picks slot 1, and 70–99 always sets slot 2 at roll time. Both
                    // slots cost one point.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//공격
                        }
                        else if (RandomNumber < 100) {
                            // Unlike the boss types, this band is always taken at roll time. The
                            // stun check is deferred to the switch.
                            Next_Action = 2;//기절
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: Behavior 0, roll 20. Slot 1 waits until a call finds
                            // Behavior at 1, then fires Skill("1") and leaves 0.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Unlike most types, this stun check runs at execution time, on every
                            // call while the move waits. If the front princess's stun mark is
                            // above 0.3, the pending move is dropped with no points spent, and the
                            // next call rolls again.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else if (Behavior > 0) {
                                // Example: with the stun mark at 0.2 and Behavior 1, Skill("2")
                                // fires and Behavior goes to 0. With the mark at 0.2 and Behavior
                                // 0, the move stays pending, and the gate is read again on the
                                // next call.
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "B":
                    if (Next_Action.Equals(0)) {
                        // Slots are numbered against band order. Rolls 0–49 pick slot 3, 50–74
                        // slot 2, and 75–99 slot 1.
                        if (RandomNumber < 50) {
                            // Slot 3 has the widest band, 0–49, and costs only one point.
                            Next_Action = 3;//공격력 감소
                        }
                        else if (RandomNumber < 75) {
                            Next_Action = 2;//강공
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 1;//약공
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slot 1 costs 3 points. While it waits, nothing else this enemy has
                            // can fire.
                            if (Behavior > 2) {
                                Skill("1");
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Checked at execution, like A's stun move. An ATKDown mark above 0.3
                            // on the front princess drops the pending move with no points spent.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().ATKDown_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else if (Behavior > 0) {
                                // Example: with the ATKDown mark at 0.1 and Behavior 1, Skill("2")
                                // fires and leaves 0. If the mark rises to 0.5 before Behavior
                                // reaches 1, the move is cleared on that call, and the following
                                // call rolls again.
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Type C keeps B's reversed numbering: 0–49 picks slot 3, 50–74 slot 2, and 75–99
                // slot 1. Slots 1 and 2 cost 2, and slot 3 costs 1.
                case "C":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 3;//방감
                        }
                        else if (RandomNumber < 75) {
                            Next_Action = 2;//재물감소
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 1;//작힐
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: Behavior 1, roll 90. Slot 1 waits for a second point, then
                            // fires Skill("1") and leaves 0.
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Checked at execution. This enemy's own PhygicsDamageUp mark above
                            // 0.3 drops the pending move without spending points.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else if (Behavior > 1) {
                                // The mark check comes before the cost check. A PhygicsDamageUp
                                // mark above 0.3 clears this move even at Behavior 5, while a low
                                // mark with Behavior 1 keeps it waiting.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Type D: 0–69 picks slot 1, which costs 2, and 70–99 picks slot 2, which costs 1.
                // Neither band is gated.
                case "D":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 2;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Example: Behavior 1, roll 30. Slot 1 waits. A later call at Behavior
                            // 2 fires Skill("1") and leaves 0.
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                // Slot 2 fires Skill("3"). Skill("2") is not used by this type.
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "E":
                    // Type E: 0–49 picks slot 1, 50–74 picks slot 2, and 75–99 picks slot 3 while
                    // this enemy's PhygicsDamageUp mark is at 0.3 or below.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 75) {
                            Next_Action = 2;//재물어그로
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDamageUp mark at roll time.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//재물감소
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Slots 1, 2 and 3 fire Skill("3"), Skill("4") and Skill("5").
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 3 points.
                            if (Behavior > 2) {
                                Skill("4");
                                // Example: at Behavior 3, Skill("4") fires and leaves 0. At
                                // Behavior 2 the move waits, and no other E slot can fire
                                // meanwhile.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("5");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "F":
                    if (Next_Action.Equals(0)) {
                        // Four bands: 30, 30 and 20 values, then 20 for slot 4 when this enemy's
                        // PhygicsDefenceUp mark is at 0.3 or below.
                        if (RandomNumber < 30) {
                            Next_Action = 1;//a
                        }
                        else if (RandomNumber < 60) {
                            Next_Action = 2;//b
                        }
                        else if (RandomNumber < 80) {
                            Next_Action = 3;//c
                        }
                        else if (RandomNumber < 100) {
                            if (PhygicsDefenceUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 4;//d
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Slots 1 and 2 cost one point each. Example: Behavior 1, roll 40.
                                // Slot 2 is chosen and fires Skill("2") in that call, leaving 0.
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 3 and slot 4 costs 2.
                            if (Behavior > 2) {
                                Skill("3");
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 4:
                            // Example: Behavior 3, PhygicsDefenceUp mark 0.2, roll 90. Slot 4
                            // fires Skill("4") and leaves 1.
                            if (Behavior > 1) {
                                Skill("4");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "G":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            // Bands 1 and 2 are only for the "Front" position and band 3 only for
                            // any other. Band 1 also needs the front princess's stun mark at 0.3
                            // or below. Band 4 does not depend on position. So a front enemy never
                            // picks slot 3, and a non-front enemy never picks slot 1 or 2.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A
                            }
                        }
                        else if (RandomNumber < 50) {
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//B
                            }
                        }
                        else if (RandomNumber < 75) {
                            if (Enemy_Position.Equals("Front")) {
                                Next_Action = 0;
                            }
                            else if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//C
                            }
                        }
                        else if (RandomNumber < 100) {
                            // Example: a front enemy with the stun mark at 0.5. Rolls 0–39 pick
                            // nothing, 40–49 pick slot 2, 50–74 pick nothing, and 75–99 pick slot
                            // 4 if this enemy's PhygicsDamageUp mark is 0.3 or below.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 4;//D
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 4:
                            // Slot 4 alone costs 2, and slots 1 to 3 cost 1. A pending slot 4 at
                            // Behavior 1 blocks the cheaper slots until a second point is there.
                            if (Behavior > 1) {
                                Skill("4");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "H":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            // Band 1 is taken only in the "Front" position and band 3 only away
                            // from it. Band 2 depends on this enemy's StaminaRegenUp mark instead.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A
                            }
                        }
                        else if (RandomNumber < 60) {
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//B
                            }
                        }
                        else if (RandomNumber < 100) {
                            // Example: a front enemy with StaminaRegenUp at 0.5 picks slot 1 on
                            // 0–39 and nothing otherwise. A non-front enemy with the mark at 0.1
                            // picks nothing on 0–39, slot 2 on 40–59 and slot 3 on 60–99.
                            if (Enemy_Position.Equals("Front")) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//C
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2, and slots 1 and 3 cost 1. Example: at Behavior 1, a
                            // pending slot 2 waits, and at 2 it fires and leaves 0.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "I":
                    if (Next_Action.Equals(0)) {
                        // Type I: 0–39 picks slot 1, 40–59 picks slot 2 at half HP or less, and
                        // 60–99 picks slot 3.
                        if (RandomNumber < 40) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 60) {
                            // Band 2 needs HP at or below half of HP_MAX. Above that, the 40–59
                            // rolls pick nothing.
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//피회복
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//재물감소
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 2, and the others cost 1.
                            if (Behavior > 1) {
                                // Example: Behavior 2, roll 75. Skill("3") fires and leaves 0. At
                                // Behavior 1 the same roll leaves slot 3 waiting.
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Type J has no gates. Its bands are 0–34, 35–64 and 65–99.
                case "J":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 65) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//C행동
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2. The bands are 35/30/35.
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Type K: the guard band 0–39 is taken only in "Front". Bands 40–69 and 70–99 pick
                // their move only when Behavior is at least 1 at roll time.
                case "K":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            // Example: a non-front enemy at Behavior 0 picks nothing on any roll.
                            // A front enemy at Behavior 0 with guard off sets slot 1 on a roll of
                            // 10, and the same call turns guard on.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//상태변경
                            }
                        }
                        else if (RandomNumber < 70) {
                            // At 0 points bands 2 and 3 choose nothing, so at Behavior 0 only band
                            // 1 (guard) can set a move. This is checked at roll time only.
                            if (Behavior < 1) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//강화
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (Behavior < 1) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//약화
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Entering guard spends no points and passes even at Behavior 0. If
                            // guard is already on, the move is dropped rather than repeated, so
                            // this path never starts guard twice in a row.
                            if (Behavior > -1 && Status_Guard != "Guard") {
                                Status_Guard = "Guard";
                                Skill("defensive_start");
                                Behavior = Behavior;
                                Next_Action = 0;//초기화
                            }
                            else {
                                Next_Action = 0;
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                // Guard is dropped only when this move is actually paid for, and
                                // before its skill fires. A move that is still waiting for points
                                // leaves guard on.
                                if (Status_Guard.Equals("Guard")) {
                                    Status_Guard = "Idle";
                                    Skill("defensive_end");
                                }
                                // Example: guard on, Behavior 1, slot 2 pending. The call first
                                // ends guard with Skill("defensive_end"), then fires Skill("1"),
                                // then takes the point, so two Skill calls happen in one Action.
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                if (Status_Guard.Equals("Guard")) {
                                    Status_Guard = "Idle";
                                    Skill("defensive_end");
                                }
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "L":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            // Band 1 is taken only in "Front" and band 2 only elsewhere, so each
                            // position loses one 35-value band. Band 3 is gated by this enemy's
                            // PhygicsDamageUp mark.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 70) {
                            if (Enemy_Position.Equals("Front")) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//B행동
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//방밸
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Every L slot costs one point. Example: a front enemy whose
                            // PhygicsDamageUp mark is 0.5 picks slot 1 on rolls 0–34 and nothing
                            // on any other roll.
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "M":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 70) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDefenceUp mark. Above 0.3, 30 of
                            // the 101 rolls pick nothing.
                            if (PhygicsDefenceUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재물감소
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Both M slots cost one point, so a pending move fires on the first
                            // call with Behavior at 1.
                            if (Behavior > 0) {
                                // Slots 1 and 2 fire Skill("3") and Skill("4").
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("4");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "N":
                    // Type N: 0–34 picks slot 1, 35–69 picks slot 2 unless this enemy's
                    // PhygicsDamageUp mark is above 0.3, and 70–99 picks slot 3. The costs fall
                    // from 3 to 1 across the slots.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            // Gated by this enemy's own PhygicsDamageUp mark.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재물감소
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slot 1 costs 3 and slot 2 costs 2.
                            if (Behavior > 2) {
                                Skill("1");
                                // Example: Behavior 2 with slot 1 pending. The move waits. At
                                // Behavior 3 it fires Skill("1") and leaves 0.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "O":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 60) {
                            // Band 2 is only 10 values wide (50–59) and is taken only in the
                            // "Front" position.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재물감소
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 3 points and covers 40 of the rolls (60–99).
                            if (Behavior > 2) {
                                Skill("3");
                                // Example: at Behavior 4, Skill("3") fires and leaves 1. At
                                // Behavior 2 the move waits.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                // Type P has no gates. Its bands are 0–34, 35–64 and 65–99.
                case "P":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 65) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slot 1 costs 3 points.
                            if (Behavior > 2) {
                                Skill("1");
                                // Example: roll 20 at Behavior 1. Slot 1 waits through Behavior 1
                                // and 2, fires at 3, and leaves 0.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "Q":
                    // Type Q has no gates. Its bands are 0–39, 40–69 and 70–99.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2.
                            if (Behavior > 1) {
                                Skill("2");
                                // Example: roll 50 at Behavior 1. Slot 2 waits. At Behavior 2 it
                                // fires Skill("2") and leaves 0.
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "R":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDefenceUp mark. Above 0.3, half the
                            // rolls pick nothing.
                            if (PhygicsDefenceUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Both R slots cost one point.
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "S":
                    // Type S: 0–29 picks slot 1 while this enemy's PhygicsDefenceUp mark is at 0.3
                    // or below, 30–69 picks slot 2, and 70–99 picks slot 3.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 30) {
                            // Band 1 is gated by this enemy's own PhygicsDefenceUp mark.
                            if (PhygicsDefenceUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//randam행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//재물감소
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 1) {
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 3 and slot 1 costs 2.
                            if (Behavior > 2) {
                                Skill("3");
                                // Example: roll 80 at Behavior 2 sets slot 3, which waits. At
                                // Behavior 3 it fires Skill("3") and leaves 0.
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "T":
                    // Type T: 0–39 picks slot 1, 40–69 picks slot 2, and 70–99 picks slot 3 unless
                    // the stun gate blocks it.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            // Skipped while the front princess's stun mark is above 0.3, checked
                            // at roll time only.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2.
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 50. Slot 2 waits for a second point,
                                // then fires Skill("2") and leaves 0.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "U":
                    // Type U has no gates. Its bands are 0–39, 40–69 and 70–99.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//도발
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 needs 5 points, and while it waits no other slot can fire.
                            if (Behavior > 4) {
                                Skill("3");
                                // Example: at Behavior 7, Skill("3") fires and leaves 2. At
                                // Behavior 4 the move waits.
                                Behavior = Behavior - 5;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "V":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 40) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//마나회복
                            }
                        }
                        else if (RandomNumber < 100) {
                            // Band 3 is taken only in the "Front" position. Band 2 needs HP at or
                            // below half of HP_MAX.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slot 1 needs 5 points. It holds this enemy until Behavior reaches 5,
                            // even though the other slots cost less.
                            if (Behavior > 4) {
                                Skill("1");
                                // Example: roll 20 at Behavior 3. Slot 1 waits through Behavior 3
                                // and 4, fires at 5, and leaves 0.
                                Behavior = Behavior - 5;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "W":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 30) {
                            // All three bands are gated: this enemy's StaminaRegenUp mark, HP
                            // above half of HP_MAX, and its PhygicsDamageUp mark. When all three
                            // block, the call always picks nothing.
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 70) {
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//방밸
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//힐
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Every slot here costs 2 points.
                            if (Behavior > 1) {
                                Skill("1");
                                // Example: HP 60 of 100, StaminaRegenUp 0.5, PhygicsDamageUp 0.1.
                                // Rolls 0–69 pick nothing, and 70–99 pick slot 3, which still
                                // needs 2 points to fire.
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "X":
                    // Type X: 0–34 picks slot 1, 35–69 picks slot 2, and 70–99 picks slot 3 while
                    // the mark allows it. Every slot costs one point.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 70) {
                            Next_Action = 2;//v
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDamageUp mark.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//방밸
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                // Slots 2 and 3 fire Skill("3") and Skill("4"). Skill("2") is not
                                // used by this type.
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("4");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "Y":
                    // Type Y uses the bands 0–34, 35–64 and 65–99.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 35) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 65) {
                            // Band 2 is skipped while the front princess's stun mark is above 0.3.
                            // Band 3 is skipped while this enemy's StaminaRegenUp mark is above
                            // 0.3.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Stun_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//B행동
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//C행동
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2.
                            if (Behavior > 1) {
                                // Example: Behavior 1, stun mark 0.1, roll 50. Slot 2 waits. At
                                // Behavior 2 it fires and leaves 0.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "Z":
                    // Type Z splits 50/50, and both slots cost one point.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 100) {
                            // Gated by this enemy's own PhygicsDamageUp mark.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//C행동
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                // Slot 2 fires Skill("3"). Skill("2") is not used by this type.
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AA":
                    // Band 1 is taken only in the "Front" position, band 3 only away from it, and
                    // band 2 only while this enemy's PhygicsDamageUp mark is at 0.3 or below.
                    if (Next_Action.Equals(0)) {
                    if (RandomNumber < 30) {
                        if (Enemy_Position != "Front") {
                            Next_Action = 0;
                        }
                        else {
                            Next_Action = 1;//A행동
                        }
                    }
                    else if (RandomNumber < 60) {
                        if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                            Next_Action = 0;
                        }
                        else {
                            Next_Action = 2;//방밸
                        }
                    }
                    else if (RandomNumber < 100) {
                        if (Enemy_Position.Equals("Front")) {
                            Next_Action = 0;
                        }
                        else {
                            Next_Action = 3;//힐
                        }
                    }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            // Slot 2 costs 2.
                            if (Behavior > 1) {
                                // Example: a front enemy with PhygicsDamageUp at 0.5 picks only on
                                // rolls 0–29, choosing slot 1 for one point. Every other roll does
                                // nothing.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AB":
                    // Type AB: 0–49 picks slot 1, 50–79 picks slot 2, and 80–99 picks slot 3.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 50) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 80) {
                            // Band 2 needs HP at or below half of HP_MAX.
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//피회
                            }
                        }
                        else if (RandomNumber < 100) {
                            // Band 3 is taken only in the "Front" position. Band 2 needs HP at or
                            // below half of HP_MAX.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Slots 1 and 2 cost 2, and slot 3 costs 1.
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 10. Slot 1 waits for a second point,
                                // and slot 3 stays out of reach meanwhile even though it would
                                // cost 1.
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Type AC has no gates. Its bands are 30, 30 and 40 values wide.
                case "AC":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 30) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 60) {
                            Next_Action = 2;//힐
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//도발
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 2 and covers the widest band (60–99).
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 70. Slot 3 waits. At Behavior 2 it
                                // fires Skill("3") and leaves 0.
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AD":
                    // Type AD uses the bands 0–32, 33–65 and 66–99. Band 1 is ungated, and bands 2
                    // and 3 each have their own gate.
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 66) {
                            // This enemy's own Invincible mark above 0.3 blocks band 2.
                            if (Invincible_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//피회
                            }
                        }
                        else if (RandomNumber < 100) {
                            // Band 3 needs the front princess to hold at least 2 GoodMarkCount.
                            // Below that the roll picks nothing.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().GoodMarkCount < 2) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            // Every slot here costs 2 points.
                            if (Behavior > 1) {
                                // Example: front princess GoodMarkCount 1 and this enemy's
                                // Invincible mark 0.5. Only 0–32 picks, setting slot 1, which
                                // needs 2 points.
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AE":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // Band 1 is blocked while this enemy's own Invincible mark is above
                            // 0.3.
                            if (Invincible_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            // Band 2 needs HP at or below half of HP_MAX.
                            if (HP > HP_MAX * 0.5f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재광역
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//방밸
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 1) {
                                // Slot 1 costs 2, slot 2 costs 1, and slot 3 costs 3. Example:
                                // Behavior 2, Invincible 0.1, roll 10. Skill("1") fires and leaves
                                // 0.
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3 costs 3 and takes every roll from 66 to 99.
                            if (Behavior > 2) {
                                Skill("3");
                                Behavior = Behavior - 3;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AF":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // In "Front" only bands 1 and 2 can pick, and elsewhere only band 3. A
                            // non-front roll under 66 therefore does nothing.
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            if (Enemy_Position != "Front") {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재불
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (Enemy_Position.Equals("Front")) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//도발
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slot 3, the only move a non-front enemy can pick, costs 2. Slots 1
                            // and 2 cost 1.
                            if (Behavior > 1) {
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AG":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // Band 1 is gated by this enemy's own PhygicsDamageUp mark.
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            Next_Action = 2;//B행동
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//도발
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Slots 1, 2 and 3 fire Skill("2"), Skill("3") and Skill("4").
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 80. Slot 3 waits. At Behavior 2 it
                                // fires Skill("4") and leaves 0.
                                Skill("4");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AH":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // Bands 1 and 2 share the same gate, this enemy's StaminaRegenUp mark.
                            // While it is above 0.3, only band 3 can pick, so 66 of 101 rolls do
                            // nothing.
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            if (StaminaRegenUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//재불
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//도발
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 1) {
                                // Slot 3 is the only band open while the StaminaRegenUp mark is
                                // high, and it costs 2. At Behavior 1 it waits.
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "AI":
                    if (Next_Action.Equals(0)) {
                        // Four equal bands of 25 values each. Only band 4 has a gate, this enemy's
                        // PhygicsDamageUp mark.
                        if (RandomNumber < 25) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 50) {
                            Next_Action = 2;//b행동
                        }
                        else if (RandomNumber < 75) {
                            Next_Action = 3;//c행동
                        }
                        else if (RandomNumber < 100) {
                            if (PhygicsDamageUp_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 4;//방밸
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // Example: Behavior 1, roll 30. Slot 2 fires Skill("2") at once
                                // and leaves 0. A roll of 60 instead sets slot 3, which waits for
                                // 2 points.
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slots 3 and 4 cost 2, and slots 1 and 2 cost 1.
                            if (Behavior > 1) {
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 4:
                            if (Behavior > 1) {
                                Skill("4");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AJ":
                    if (Next_Action.Equals(0)) {
                        // Type AJ uses four bands of 25 values each. Only band 4 has a gate.
                        if (RandomNumber < 25) {
                            Next_Action = 1;//A행동
                        }
                        else if (RandomNumber < 50) {
                            Next_Action = 2;//b행동
                        }
                        else if (RandomNumber < 75) {
                            Next_Action = 3;//c행동
                        }
                        else if (RandomNumber < 100) {
                            // Band 4 is skipped while the front princess's ATKDown mark is above
                            // 0.3.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().ATKDown_Mark.fillAmount > 0.3f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 4;//력감
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 0) {
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            // Slots 3 and 4 cost 2.
                            if (Behavior > 1) {
                                // Example: Behavior 1, roll 60. Slot 3 waits. At Behavior 2 it
                                // fires Skill("3") and leaves 0.
                                Skill("3");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 4:
                            if (Behavior > 1) {
                                Skill("4");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AK":
                    // The only move. Any roll below 100 picks it. A roll of 100 leaves nothing
                    // pending, so that call passes and the next one rolls again.
                    if (Next_Action.Equals(0) && RandomNumber < 100) {
                        Next_Action = 1;//통상 공격
                    }

                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                // The single AK move fires Skill("2") for one point. With Behavior
                                // 0 it stays pending.
                                Skill("2");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;
                case "AL":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // Band 1 is picked only while TCM.MiddlePrincess is null, and bands 2
                            // and 3 only while it is set. With the middle slot filled, a roll
                            // under 33 picks nothing. With it empty, any roll of 33 or more picks
                            // nothing.
                            if (TCM.MiddlePrincess != null) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            if (TCM.MiddlePrincess == null) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//힐
                            }
                        }
                        else if (RandomNumber < 100) {
                            if (TCM.MiddlePrincess == null) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 3;//기절어그로
                            }
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 0) {
                                Skill("1");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                // Slot 2, the first band open once TCM.MiddlePrincess is set,
                                // costs 2. Slots 1 and 3 cost 1.
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                case "AM":
                    if (Next_Action.Equals(0)) {
                        if (RandomNumber < 33) {
                            // This invincibility check uses 0.1 rather than the 0.3 used
                            // elsewhere, so even a nearly drained mark blocks band 1.
                            if (Invincible_Mark.fillAmount > 0.1f) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 1;//A행동
                            }
                        }
                        else if (RandomNumber < 66) {
                            // Band 2 is skipped while the front princess has exactly 0 Behavior.
                            if (TCM.FrontPrincess.GetComponent<Princess_Cntr>().Behavior.Equals(0)) {
                                Next_Action = 0;
                            }
                            else {
                                Next_Action = 2;//실행
                            }
                        }
                        else if (RandomNumber < 100) {
                            Next_Action = 3;//힐
                        }
                    }
                    ;
                    switch (Next_Action) {
                        case 1:
                            if (Behavior > 1) {
                                // Slots 1 and 2 cost 2, and slot 3 costs 1. Example: front
                                // princess Behavior 0, Invincible mark 0.05, roll 50. Band 2 is
                                // skipped and the call does nothing.
                                Skill("1");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 2:
                            if (Behavior > 1) {
                                Skill("2");
                                Behavior = Behavior - 2;
                                Next_Action = 0;//초기화
                            }
                            break;
                        case 3:
                            if (Behavior > 0) {
                                Skill("3");
                                Behavior--;
                                Next_Action = 0;//초기화
                            }
                            break;
                    }
                    break;

                // Enemy_Type is matched as an exact, case-sensitive string. A type not listed here
                // never acts and never changes Behavior or Next_Action.
                default:

                    break;
            }
        }
    }
}
