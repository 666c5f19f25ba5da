// Replacement for the missing Bit* GUI library classes (not the library itself): a control with a rectangle,
// texts in two languages and the pointer events the game's scripts listen to.
using UnityEngine;
using Zenmelix.Unity.Gui;

public class BitControl : MonoBehaviour
{
    public Rect Position;
    public bool Visible = true;
    public bool Enabled = true;
    public string Text = string.Empty;
    public Texture Image;
    public string StyleName = string.Empty;
    public string russianText = string.Empty;
    public string englishText = string.Empty;
    [SerializeField] private GUISkin skin;
    private bool inside, pressedInside;

    public event MouseDownEventHandler MouseDown;
    public event MouseUpEventHandler MouseUp;
    public event MouseClickEventHandler MouseClick;
    public event MouseEnterEventHandler MouseEnter;
    public event MouseExitEventHandler MouseExit;

    public Point Location
    {
        get { return new Point(Position.x, Position.y); }
        set { Position = new Rect(value.X, value.Y, Position.width, Position.height); }
    }

    public Size Size
    {
        get { return new Size(Position.width, Position.height); }
        set { Position = new Rect(Position.x, Position.y, value.Width, value.Height); }
    }

    public GUISkin Skin
    {
        get { return skin != null ? skin : ParentControl != null ? ParentControl.Skin : null; }
        set { skin = value; }
    }

    public BitControl ParentControl
    {
        get
        {
            for (var t = transform.parent; t != null; t = t.parent)
            {
                var c = t.GetComponent<BitControl>();
                if (c != null) return c;
            }
            return null;
        }
    }

    /// <summary>The rectangle on screen, y down: the parents' offsets added.</summary>
    public Rect ScreenRect
    {
        get
        {
            var parent = ParentControl;
            if (parent == null) return Position;
            var p = parent.ScreenRect;
            return new Rect(p.x + Position.x, p.y + Position.y, Position.width, Position.height);
        }
    }

    public bool VisibleOnScreen { get { return Visible && (ParentControl == null || ParentControl.VisibleOnScreen); } }

    public void show() { Visible = true; }
    public void hide() { Visible = false; }

    public void setLanguage(Language language)
    {
        Text = language == Language.English ? englishText : russianText;
    }

    public T GetControlInChildren<T>(string name) where T : BitControl
    {
        foreach (var c in GetComponentsInChildren<T>(true))
            if (c != this && c.name == name) return c;
        return null;
    }

    public T FindControlInChildren<T>(string name) where T : BitControl { return GetControlInChildren<T>(name); }

    /// <summary>Compares the pointer with the screen rectangle each frame and raises the pointer events.</summary>
    protected virtual void Update()
    {
        var pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        bool now = VisibleOnScreen && ScreenRect.Contains(pointer);
        if (now != inside)
        {
            inside = now;
            var move = new MouseMoveEventArgs(pointer);
            if (now) { if (MouseEnter != null) MouseEnter(this, move); }
            else if (MouseExit != null) MouseExit(this, move);
        }
        var args = new MouseEventArgs(MouseButtons.Left, pointer);
        if (now && Enabled)
        {
            if (Input.GetMouseButtonDown(0))
            {
                pressedInside = true;
                if (MouseDown != null) MouseDown(this, args);
                OnPointerHeld(pointer);
            }
            else if (pressedInside && Input.GetMouseButton(0)) OnPointerHeld(pointer);
            if (Input.GetMouseButtonUp(0))
            {
                if (MouseUp != null) MouseUp(this, args);
                if (pressedInside)
                {
                    OnClick();
                    if (MouseClick != null) MouseClick(this, args);
                }
            }
        }
        if (!Input.GetMouseButton(0)) pressedInside = false;
    }

    protected virtual void OnClick() { }
    protected virtual void OnPointerHeld(Vector2 pointer) { }
}
