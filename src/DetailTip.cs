/*
 * Left-clicking the object closes the tip opened last and shows this one; a static field remembers
 * the one open tip.
 */
using Zenmelix.Unity.Gui;
using UnityEngine;

[AddComponentMenu("GUI Scripts/Detail tip")]
public class DetailTip : MonoBehaviour
{
    private static DetailTip current;
    public BitWindow detailTip;

    void OnMouseOver()
    {

        if (Input.GetMouseButtonDown(0))
        {
            closeCurrentTip();
            current = this;
            detailTip.show();
        }

    }

    public void close()
    {
        detailTip.hide();
    }

    public static void closeCurrentTip()
    {
        if (current != null)
        {
            current.close();
        }
    }
}
