/*
 * Holds a selected part and an orbit reference; closeDetail resets the part's highlight and hides
 * its detail tip, and does nothing when no part is set.
 */
using UnityEngine;

public class InnerElementRepository : MonoBehaviour
{
    [HideInInspector]
    public InnerElement currentInnerElement;
    public MouseEllipseOrbit mouseEllipseOrbit;

    public static InnerElementRepository Current;

    public void closeDetail()
    {
        if (currentInnerElement == null)
            return;
        currentInnerElement.MultiHighlight.Reset();

        if (currentInnerElement.haveDetail)
        {
            currentInnerElement.detailTip.hide();
        }
    }

}
