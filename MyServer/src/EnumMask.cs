/*
 * An attribute carrying no data, applied to fields as a property marker.
 */
using UnityEngine;

public class EnumMask : PropertyAttribute
{
    public EnumMask()
    {
        
    }
}
