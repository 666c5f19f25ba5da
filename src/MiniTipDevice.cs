/*
 * Shows the mini tip window while the cursor is over this object's collider.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;

public class MiniTipDevice : MonoBehaviour 
{
    public BitWindow miniTip;

    void OnMouseEnter()
    {
        miniTip.show();
    }

    void OnMouseExit()
    {
        miniTip.hide();
    }
}
