/*
 * Tracks which of up to three enemy objects under the EnemyTeam object stands in the Front, Middle
 * and Back slots, lets one be selected, and swaps the selected enemy with a neighbour. ClickEnemy
 * records the selection by matching a position label. MoveRight and MoveLeft tween the two swapped
 * enemies along x to marker positions, rewrite their Enemy_Position labels and set their draw
 * order, then call CheckEnemyPosition to rebuild the FrontEnemy, MiddleEnemy and BackEnemy fields
 * from the labels. Those three fields are the state the moves read, so they must match the labels
 * before a move runs. Sorting order keeps front over middle over back, with bosses in a separate
 * lower band.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class EnemyTeamControl_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Parent whose children named Enemy_1 to Enemy_3 are the enemies; every lookup in this class
    /// builds those names from a number.
    /// </summary>
    GameObject EnemyTeam;

    /// <summary>
    /// Holds 1 to 3 once ClickEnemy finds a match; MoveRight, MoveLeft and Attack all look up
    /// "Enemy_" plus this number, so they act on whichever enemy was last clicked.
    /// </summary>
    [HideInInspector] public int Selected_Enemy_No;

    /// <summary>
    /// Slot fields, cleared and refilled from the Enemy_Position labels by CheckEnemyPosition; a
    /// slot with no active enemy carrying that label stays null, and the moves test these nulls to
    /// decide whether a swap is possible.
    /// </summary>
    public GameObject FrontEnemy;
    public GameObject MiddleEnemy;
    public GameObject BackEnemy;

    GameObject PositionPoint;
    /// <summary>
    /// Markers whose x positions are the slot positions: going by the moves, marker 1 is Front, 2
    /// is Middle and 3 is Back. Only x is tweened, so each enemy keeps its own y and z.
    /// </summary>
    GameObject PositionPoint_Enemy_1;
    GameObject PositionPoint_Enemy_2;
    GameObject PositionPoint_Enemy_3;

    /// <summary>
    /// Within this class these three are only reset, in InitAction.
    /// </summary>
    public int EnemyTeamAttack_No;
    public string EnemyTeamEffect_Status = "None";
    public string EnemyTeamAttack_Status = "None";

    void Awake()
    {
        EnemyTeam = GameObject.Find("EnemyTeam");

        PositionPoint = GameObject.Find("PositionPoint");
        // Each marker must exist as a direct child of PositionPoint, because the result of Find is
        // dereferenced at once with .gameObject.
        PositionPoint_Enemy_1 = PositionPoint.transform.Find("PositionPoint_Enemy_1").gameObject;
        PositionPoint_Enemy_2 = PositionPoint.transform.Find("PositionPoint_Enemy_2").gameObject;
        PositionPoint_Enemy_3 = PositionPoint.transform.Find("PositionPoint_Enemy_3").gameObject;
    }

    void Start()
    {
        
    }

    /// <summary>
    /// Position is a label such as "Front", compared with string.Equals, so case must match. The
    /// first enemy in index order whose label matches wins; if none matches, Selected_Enemy_No
    /// keeps its previous value.
    /// </summary>
    public void ClickEnemy(string Position)
    {
        for (int i = 1; i < 4; i++)
        {
            if (EnemyTeam.transform.Find("Enemy_" + i).GetComponent<Enemy_Cntr>().Enemy_Position.Equals(Position))
            {
                // "Enemy_" itself holds no digit, so the digit found is i: for Enemy_2 the test
                // for "1" gives -1 and the test for "2" succeeds, selecting 2.
                if (EnemyTeam.transform.Find("Enemy_" + i).name.IndexOf("1") != -1)
                {
                    Selected_Enemy_No = 1;
                    break;
                }
                else if (EnemyTeam.transform.Find("Enemy_" + i).name.IndexOf("2") != -1)
                {
                    Selected_Enemy_No = 2;
                    break;
                }
                else if (EnemyTeam.transform.Find("Enemy_" + i).name.IndexOf("3") != -1)
                {
                    Selected_Enemy_No = 3;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Children that are missing or inactive are skipped, so a deactivated enemy leaves its slot
    /// null. If two active enemies carry the same label, the higher index overwrites the slot.
    /// </summary>
    public void CheckEnemyPosition()
    {
        FrontEnemy = null;
        MiddleEnemy = null;
        BackEnemy = null;

        for (int i = 1; i < 4; i++)
        {
            if (EnemyTeam.transform.Find("Enemy_" + i) != null)
            {
                if (EnemyTeam.transform.Find("Enemy_" + i).gameObject.activeSelf)
                {
                    switch (EnemyTeam.transform.Find("Enemy_" + i).GetComponent<Enemy_Cntr>().Enemy_Position)
                    {
                        case "Front":
                            FrontEnemy = EnemyTeam.transform.Find("Enemy_" + i).gameObject;

                            // Sets the SortingGroup on every child tagged EnemyBody. Regular
                            // enemies get 300, 200, 100 for Front, Middle, Back; an Enemy_Type
                            // containing "Boss" anywhere gets 30, 20, 10. Any regular enemy
                            // therefore draws over any boss, and within each band front draws over
                            // back.
                            if (EnemyTeam.transform.Find("Enemy_" + i).GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                            {
                                for (int j = 0; j < FrontEnemy.transform.childCount; j++)
                                {
                                    if (FrontEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { FrontEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 30; }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < FrontEnemy.transform.childCount; j++)
                                {
                                    if (FrontEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { FrontEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300; }
                                }
                            }

                            break;
                        case "Middle":
                            MiddleEnemy = EnemyTeam.transform.Find("Enemy_" + i).gameObject;

                            if (EnemyTeam.transform.Find("Enemy_" + i).GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                            {
                                for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                                {
                                    if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 20; }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                                {
                                    if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200; }
                                }
                            }

                            break;
                        case "Back":
                            BackEnemy = EnemyTeam.transform.Find("Enemy_" + i).gameObject;

                            if (EnemyTeam.transform.Find("Enemy_" + i).GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                            {
                                for (int j = 0; j < BackEnemy.transform.childCount; j++)
                                {
                                    if (BackEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { BackEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 10; }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < BackEnemy.transform.childCount; j++)
                                {
                                    if (BackEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                                    { BackEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100; }
                                }
                            }

                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the selected enemy one step toward the back by swapping it with the enemy behind:
    /// Front needs a MiddleEnemy, Middle needs a BackEnemy, and Back changes nothing. Labels and
    /// draw order change at once while the tween runs for 0.5 seconds, so a call during the tween
    /// already sees the new labels.
    /// </summary>
    public void MoveRight()
    {
        // The slot fields are used as they stand, so they must already reflect the labels, which
        // holds after CheckEnemyPosition or any earlier move, since every move ends with it.
        if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Front"))
        {
            if (MiddleEnemy != null)
            {
                // Front and Middle trade places: the middle enemy heads to the Front marker's x,
                // the front enemy to the Middle marker's x.
                if (MiddleEnemy != null)
                { MiddleEnemy.transform.DOMoveX(PositionPoint_Enemy_1.transform.position.x, 0.5f); }

                if (FrontEnemy != null)
                { FrontEnemy.transform.DOMoveX(PositionPoint_Enemy_2.transform.position.x, 0.5f); }

                if (MiddleEnemy != null)
                { MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Front"; }

                if (FrontEnemy != null)
                { FrontEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Middle"; }

                // Draw order follows the new labels: the enemy now at Front gets 300, or 30 as a
                // boss, and the one now at Middle gets 200, or 20.
                if (MiddleEnemy != null)
                {
                    if (MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                    {
                        for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                        {
                            if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 30; }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                        {
                            if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300; }
                        }
                    }
                }

                if (FrontEnemy != null)
                {
                    if (FrontEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                    {
                        for (int j = 0; j < FrontEnemy.transform.childCount; j++)
                        {
                            if (FrontEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { FrontEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 20; }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < FrontEnemy.transform.childCount; j++)
                        {
                            if (FrontEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { FrontEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200; }
                        }
                    }
                }
            }
        }
        else if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Middle"))
        {
            // Middle and Back trade places: the back enemy takes the Middle marker and label with
            // order 200 or 20, the middle enemy takes the Back marker and label with order 100 or
            // 10.
            if (BackEnemy != null)
            {
                if (BackEnemy != null)
                { BackEnemy.transform.DOMoveX(PositionPoint_Enemy_2.transform.position.x, 0.5f); }

                if (MiddleEnemy != null)
                { MiddleEnemy.transform.DOMoveX(PositionPoint_Enemy_3.transform.position.x, 0.5f); }

                if (BackEnemy != null)
                { BackEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Middle"; }

                if (MiddleEnemy != null)
                { MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Back"; }

                if (BackEnemy != null)
                {
                    if (BackEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                    {
                        for (int j = 0; j < BackEnemy.transform.childCount; j++)
                        {
                            if (BackEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { BackEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 20; }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < BackEnemy.transform.childCount; j++)
                        {
                            if (BackEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { BackEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200; }
                        }
                    }
                }

                if (MiddleEnemy != null)
                {
                    if (MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                    {
                        for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                        {
                            if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 10; }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < MiddleEnemy.transform.childCount; j++)
                        {
                            if (MiddleEnemy.transform.GetChild(j).tag.Equals("EnemyBody"))
                            { MiddleEnemy.transform.GetChild(j).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100; }
                        }
                    }
                }
            }
        }
        else if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Back"))
        {
            //Nothing
        }

        // Rebuilds the slot fields so FrontEnemy, MiddleEnemy and BackEnemy name enemies by their
        // new labels; without it the next move would swap the old pair. It also runs when nothing
        // moved, reapplying the draw order.
        CheckEnemyPosition();
    }

    /// <summary>
    /// Mirror of MoveRight, moving the selected enemy one step toward the front: Front does
    /// nothing, Middle swaps with FrontEnemy and Back swaps with MiddleEnemy. In each swap the
    /// selected enemy's own slot field is used directly, since it is taken to hold the selected
    /// enemy.
    /// </summary>
    public void MoveLeft()
    {
        if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Front"))
        {
            //do nothing
        }
        else if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Middle") && FrontEnemy != null)
        {
            // The swap is skipped when there is no enemy in front, so the selected enemy stays
            // where it is.
            FrontEnemy.transform.DOMoveX(PositionPoint_Enemy_2.transform.position.x, 0.5f);
            // The selected middle enemy heads to the Front marker's x while the old front enemy
            // goes to the Middle marker's x.
            MiddleEnemy.transform.DOMoveX(PositionPoint_Enemy_1.transform.position.x, 0.5f);

            FrontEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Middle";
            MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Front";

            // The old front enemy, now Middle, gets 200 or 20 as a boss; the old middle enemy, now
            // Front, gets 300 or 30.
            if (FrontEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
            {
                for (int i = 0; i < FrontEnemy.transform.childCount; i++)
                {
                    if (FrontEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { FrontEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 20; }
                }
            }
            else
            {
                for (int i = 0; i < FrontEnemy.transform.childCount; i++)
                {
                    if (FrontEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { FrontEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200; }
                }
            }

            if (MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
            {
                for (int i = 0; i < MiddleEnemy.transform.childCount; i++)
                {
                    if (MiddleEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { MiddleEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 30; }
                }
            }
            else
            {
                for (int i = 0; i < MiddleEnemy.transform.childCount; i++)
                {
                    if (MiddleEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { MiddleEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300; }
                }
            }
        }
        else if (EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).GetComponent<Enemy_Cntr>().Enemy_Position.Equals("Back") && MiddleEnemy != null)
        {
            // Back selected: the middle enemy moves to the Back marker and label with order 100 or
            // 10, the back enemy to Middle with 200 or 20.
            MiddleEnemy.transform.DOMoveX(PositionPoint_Enemy_3.transform.position.x, 0.5f);
            BackEnemy.transform.DOMoveX(PositionPoint_Enemy_2.transform.position.x, 0.5f);

            MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Back";
            BackEnemy.GetComponent<Enemy_Cntr>().Enemy_Position = "Middle";

            if (MiddleEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
            {
                for (int i = 0; i < MiddleEnemy.transform.childCount; i++)
                {
                    if (MiddleEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { MiddleEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 10; }
                }
            }
            else
            {
                for (int i = 0; i < MiddleEnemy.transform.childCount; i++)
                {
                    if (MiddleEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { MiddleEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100; }
                }
            }

            if (BackEnemy.GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
            {
                for (int i = 0; i < BackEnemy.transform.childCount; i++)
                {
                    if (BackEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { BackEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 20; }
                }
            }
            else
            {
                for (int i = 0; i < BackEnemy.transform.childCount; i++)
                {
                    if (BackEnemy.transform.GetChild(i).tag.Equals("EnemyBody"))
                    { BackEnemy.transform.GetChild(i).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200; }
                }
            }
        }

        // Same rebuild as at the end of MoveRight, so the slot fields match the swapped labels
        // before the next move.
        CheckEnemyPosition();
    }

    public void Attack()
    {
        // SendMessage calls a method named Attack on each MonoBehaviour attached to the selected
        // enemy's GameObject; by default Unity logs an error if no component has one.
        EnemyTeam.transform.Find("Enemy_" + Selected_Enemy_No).SendMessage("Attack");
    }

    /// <summary>
    /// Restores the three status fields to the values they start with.
    /// </summary>
    public void InitAction()
    {
        EnemyTeamEffect_Status = "None";
        EnemyTeamAttack_Status = "None";
        EnemyTeamAttack_No = 0;
    }
}
