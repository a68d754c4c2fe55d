/*
 * Runs one skill of an enemy. It records the attacking enemy on the shared ETCM state, may shift
 * the enemy team by sending pairs of movement messages to EnemyTeamControl_Manager, and then fires
 * the matching Animator trigger. The skill is chosen by two strings: Enemy_Type on this enemy and
 * the No argument. A nested switch maps each type to the skill numbers it lists, and many of those
 * numbers do nothing beyond passing on to the animation step. The animation trigger is always set
 * last, so any movement handlers run before the animation starts. Two small receivers let
 * animation events reach AniEventPower, either with a string and float taken from the event or
 * with a fixed power of 1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Enemy_Cntr : MonoBehaviour
{
    /// <summary>
    /// Entry point for a skill, keyed by No as text such as "1" to "6" or "defensive_start". It
    /// returns nothing. Its effects are the ETCM fields, the messages sent to
    /// EnemyTeamControl_Manager, the Boss_Z marks and the Animator trigger. A type or number that
    /// no case lists still reaches the trigger step at the end, so an unknown pair only plays its
    /// animation.
    /// </summary>
    public void Skill(string No)
    {
        // Only "defensive_start" skips this block, and it then leaves the attacker fields in ETCM
        // as they were. Every other No, including numbers no case below lists, marks this enemy as
        // the current attacker. The comparison is exact and case-sensitive, so "Defensive_start"
        // would count as an attack.
        if (No != "defensive_start")
        {
            // These three writes happen before any SendMessage below. So when a MoveLeft or
            // MoveRight handler runs, ETCM already holds this enemy's number as both the selected
            // and the attacking enemy, with the status "Attacking". Nothing in this method clears
            // them afterwards.
            ETCM.Selected_Enemy_No = this.Enemy_No;
            ETCM.EnemyTeamAttack_Status = "Attacking";
            ETCM.EnemyTeamAttack_No = this.Enemy_No;
        }


        // Dispatch on this enemy's type string. Labels match exact text only. A type with no
        // label, or a null type, passes through the whole switch with no movement and goes
        // straight to the trigger step.
        switch (Enemy_Type)
        {
            case "A":
                // For type A, skill "1" moves twice and skill "2" is listed but empty. Any other
                // number does nothing here but still animates.
                switch (No)
                {
                    case "1":
                        // Unity's SendMessage calls the named method on every script of the target
                        // object and returns only after it has run. The two calls therefore run
                        // the handler twice in a row, doubling whatever one MoveLeft does. Every
                        // movement pair in this switch follows this pattern.
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    // An empty case behaves like an unlisted number: no movement, and the step
                    // below still fires "skill_2".
                    case "2":
                        break;
                }
                break;

            // Type B moves twice for skills "1" and "3". Skill "2" sends nothing.
            case "B":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        break;
                    // Skill "3" repeats skill "1" exactly, so for a B enemy the two skills differ
                    // only in the animation trigger they fire.
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type C has the same table as B: "1" and "3" move twice and "2" is empty.
            case "C":

                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Every listed skill of type D is empty, so a D enemy never sends a move message from
            // this method. It only updates ETCM and sets its trigger.
            case "D":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                    break;
            // Type E lists only "3" and "4", and both move twice. "1" and "2" fall through without
            // movement but still fire "skill_1" or "skill_2".
            case "E":
                switch (No)
                {
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;

                    case "4":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type F moves twice for "1", "2" and "3". "4" is listed but empty.
            case "F":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "4":

                        break;
                }
                break;

            // Type G moves for "1" and "2". "3" and "4" are empty.
            case "G":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":

                        break;
                    case "4":

                        break;
                }
                break;

            // Type H moves only for "1". "2" and "3" are empty.
            case "H":
                switch (No) {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":

                        break;
                }
                break;

            case "I":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type J moves twice for every skill it lists, "1" through "3". Other numbers, such as
            // "4", send nothing.
            case "J":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;
            // K is the only type that handles "defensive_start". It moves twice for it, just as
            // for "1" and "2". Because the ETCM block above was skipped for that value, this move
            // runs while ETCM still holds whatever an earlier attack left there.
            case "K":
                switch (No)
                {
                    case "defensive_start":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "L":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":

                        break;
                }
                break;

            // Type M lists only "3" and "4", and only "3" moves.
            case "M":
                switch (No)
                {
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "4":

                        break;
                }
                break;

            case "N":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type O moves only for skill "2". "1" and "3" are empty.
            case "O":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                       
                        break;
                }
                break;

            case "P":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Q":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":

                        break;
                }
                break;

            case "R":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                }
                break;

            // Every listed skill of type S is empty, so S enemies never move the team here.
            case "S":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;

            // Type T moves only for "3". "1" and "2" are empty.
            case "T":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "U":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;

            // Type V matches T: only "3" moves.
            case "V":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "W":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;

            // Type X has no case "2". An X enemy using skill "2" moves nothing and still triggers
            // "skill_2". "4" is listed but empty.
            case "X":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "4":

                        break;
                }
                break;

            case "Y":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        break;
                }
                break;

            // Type Z lists only "1", which moves, and an empty "3". "2" is unlisted.
            case "Z":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":

                        break;
                }
                break;

            case "AA":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":

                        break;
                    case "3":

                        break;
                }
                break;

            // Type AB moves only for "3", the reverse of AA, where only "1" moves.
            case "AB":
                switch (No)
                {
                    case "1":

                        break;
                    case "2":

                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Types AC and AF move twice for every listed skill, "1" through "3".
            case "AC":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Types AD and AE list three empty skills each, so they never move from here.
            case "AD":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                       
                        break;
                    case "3":
                        
                        break;
                }
                break;

            case "AE":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                        
                        break;
                    case "3":
                       
                        break;
                }
                break;

            case "AF":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type AG has no case "1", and "4" is its only moving skill.
            case "AG":
                switch (No)
                {
                   
                    case "2":
                       
                        break;
                    case "3":
                       
                        break;
                    case "4":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "AH":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                       
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type AI moves for "1" to "3". "4" is empty.
            case "AI":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "4":
                       
                        break;
                }
                break;

            // Type AJ moves twice for all four listed skills, "1" through "4".
            case "AJ":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "4":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Type AK lists a single empty skill, so it never moves from this method.
            case "AK":
                switch (No)
                {
                    case "1":

                        break;
                }
                break;

            case "AL":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                       
                        break;
                    case "3":
                        
                        break;
                }
                break;

            case "AM":
                switch (No)
                {
                    case "1":
                       
                        break;
                    case "2":
                       
                        break;
                    case "3":
                       
                        break;
                }
                break;

            // Boss_A lists two empty skills, so it only sets ETCM and its trigger.
            case "Boss_A":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                }
                break;

            // Boss_B has no case "1". Only "2" moves, and "3" is empty.
            case "Boss_B":
                switch (No)
                {
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        break;
                }
                break;
            // Boss_C is the only type that sends "MoveRight" instead of "MoveLeft", for both of
            // its skills, still as a pair of calls.
            case "Boss_C":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveRight");
                        EnemyTeamControl_Manager.SendMessage("MoveRight");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveRight");
                        EnemyTeamControl_Manager.SendMessage("MoveRight");
                        break;
                }
                break;

            case "Boss_D":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                       
                        break;
                }
                break;

            case "Boss_E":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;

            // Boss_F, Boss_H and Boss_I share one table: "1" and "2" move twice and "3" is empty.
            case "Boss_F":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        break;
                }
                break;

            // Boss_G has no case "1", and both listed skills are empty.
            case "Boss_G":
                switch (No)
                {
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;

            case "Boss_H":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        break;
                }
                break;

            case "Boss_I":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        break;
                }
                break;

            // Boss_PA, PB, PD, PE, PG, PH and PJ each move twice for "1" and "2" and list nothing
            // else.
            case "Boss_PA":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Boss_PB":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Boss_PC":
                switch (No)
                {
                    case "1":
                        
                        break;
                    case "2":
                        
                        break;
                    case "3":
                        
                        break;
                }
                break;

            case "Boss_PD":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Boss_PE":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Boss_PF additionally moves for "3".
            case "Boss_PF":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "3":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Boss_PG":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            case "Boss_PH":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;

            // Boss_PK lists only empty skills. Case order has no effect here, since each label is
            // a distinct exact string.
            case "Boss_PK":
                switch (No)
                {
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                }
                break;


            case "Boss_PJ":
                switch (No)
                {
                    case "1":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                    case "2":
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        EnemyTeamControl_Manager.SendMessage("MoveLeft");
                        break;
                }
                break;



            // Boss_Z has no inner switch, so every No, including "defensive_start", takes this
            // branch. No move message is sent.
            case "Boss_Z":
                // Sets the mark's fill to 1, the full end of the 0-to-1 fill range, so the mark
                // shows as full.
                Invincible_Mark.fillAmount = 1;
                // The level is written directly as 999, not raised step by step. Calling again
                // writes the same value.
                PhygicsDamageUp_Mark_Level = 999;
                break;
                

        }

        


        // Only the exact strings "1" through "6" count as numbered skills. No is already a string,
        // so ToString returns the same text. For example, No = "3" gives the trigger "skill_3".
        // "5" and "6", which no case above lists, still play "skill_5" and "skill_6". A null No
        // matches no case above and then throws NullReferenceException at this first ToString
        // call, after ETCM has already been written.
        if (No.ToString().Equals("1") || No.ToString().Equals("2") || No.ToString().Equals("3") || No.ToString().Equals("4") || No.ToString().Equals("5") || No.ToString().Equals("6"))
        {
            // Animator triggers are looked up by name in the controller. Unity reports a name the
            // controller lacks as a warning, not an exception, so this method still completes.
            AnimatorEnemy.SetTrigger("skill_" + No.ToString());
        }
        else {
            // Any other value is used as the trigger name unchanged. "defensive_start" fires a
            // trigger of that same name, and "7" or "01" would fire "7" or "01", not a "skill_"
            // trigger.
            AnimatorEnemy.SetTrigger(No.ToString());
        }

    }

    /// <summary>
    /// Receiver for an animation event that passes its whole AnimationEvent. Unity calls such
    /// methods by name on scripts of the animated object, so this name must match the function name
    /// set on the event in the clip.
    /// </summary>
    public void AniEvent_Param(AnimationEvent aniParam)
    {
        // Only the event's string and float parameters are passed on, and its int and object
        // parameters are dropped. An event whose float was never set passes 0.
        AniEventPower(aniParam.stringParameter, aniParam.floatParameter);
    }

    /// <summary>
    /// Receiver for events that supply only a string, which Unity passes in as type.
    /// </summary>
    public void AniEvent(string type)
    {
        // The power is fixed at 1. An event routed here and one routed through AniEvent_Param with
        // floatParameter 1 reach AniEventPower with the same arguments.
        AniEventPower(type,1);
    }
}
