/*
 * Shows a hint window centred on the cursor when the mouse enters this object's collider, unless
 * the hint is already visible. It also tracks whether the pointer is over the hint itself.
 */
using UnityEngine;
using System.Xml.Serialization;
using Zenmelix.Unity.Gui;

public class HintManager : MonoBehaviour
{
    public BitWindow hint;
    private bool isEnterHint;

    void Start()
    {
        hint.MouseEnter += delegate(object sender, MouseMoveEventArgs e)
        {
            isEnterHint = true;
        };

        hint.MouseExit += delegate(object sender, MouseMoveEventArgs e)
        {
            if (isEnterHint)
            {
                isEnterHint = false;
            }
        };
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnMouseEnter()
    {
        if (hint.Visible)
            return;

        Vector2 mousePosition = Input.mousePosition;
        hint.show();
        // y is flipped from bottom-up screen coordinates to GUI coordinates, so the hint's centre
        // lands on the cursor.
        hint.Location = new Point(mousePosition.x - hint.Size.Width / 2, Screen.height - mousePosition.y - hint.Size.Height / 2);
    }

    private void OnMouseExit()
    {
    }


}
