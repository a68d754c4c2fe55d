using UnityEngine;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Size of a hit's damage popup, passed as its int value ([3] of CallDamageValue, the x and y
    /// scale of the text). A hit and a blocked hit show at the size of the other status popups
    /// (3), a critical one a step larger.
    /// </summary>
    public enum DamageValue
    {
        Attack = 3,
        Critical = 4,
        Defence = 3
    }
}
