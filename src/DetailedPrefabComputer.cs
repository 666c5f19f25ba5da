/*
 * Detailed computer prefab with no extra set-up that is destroyed only through the base class.
 */
using UnityEngine;

[AddComponentMenu("Detail/Detailed prefab computer")]
public class DetailedPrefabComputer : AbstractDetailedObject 
{
    protected override void init()
    {
    }

    public override void destroy()
    {
        base.destroy();
    }
} 
