/*
 * Lists update moments as single-bit values that can be combined into one mask.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public enum AreaUpdateTiming
{
    OnReciveMessage = (1 << 0),
    Awake = (1 << 1), 
    OnEnable = (1 << 2),
    Start = (1 << 3),
    Update = (1 << 4),
    FixedUpdate = (1 << 5)
}
