/// <summary>
/// Mouse button identifiers, with NONE listed first and meaning no button.
/// </summary>
public enum MOUSE_BUTTON {
    NONE,
    MOUSE_LEFT,
    MOUSE_CENTER,
    MOUSE_RIGHT
}
