/*
 * Holds one string-to-int lookup table for a Unity component class.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Enemy_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one table; it starts null because no initializer is given.
    /// </summary>
    private static Dictionary<string, int> enemyTable;
}
