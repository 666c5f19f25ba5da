// Replacement for the missing Bit* GUI library classes (not the library itself): the controls the game names.
using System.Collections;
using UnityEngine;
using Zenmelix.Unity.Gui;

public class BitWindow : BitControl { }

public class BitButton : BitControl { }

public class BitLabel : BitControl { }

public class BitToggle : BitControl
{
    public bool Value;

    protected override void OnClick() { Value = !Value; }
}

public class BitHorizontalSlider : BitControl
{
    public float Min;
    public float Max = 100;
    [SerializeField] private float value;

    public event ValueChangedEventHandler ValueChanged;

    /// <summary>Setting another value raises ValueChanged.</summary>
    public float Value
    {
        get { return value; }
        set
        {
            if (this.value == value) return;
            this.value = value;
            if (ValueChanged != null) ValueChanged(this, new ValueChangedEventArgs(value));
        }
    }

    /// <summary>A press or drag inside sets the value from the pointer's x.</summary>
    protected override void OnPointerHeld(Vector2 pointer)
    {
        var r = ScreenRect;
        Value = Min + Mathf.Clamp01((pointer.x - r.x) / r.width) * (Max - Min);
    }
}

public class BitStage : MonoBehaviour
{
    public static BitStage Current;

    protected virtual void Awake() { Current = this; }

    public void AddControl(BitControl control) { control.transform.parent = transform; }
}

public class BitEditorStage : BitStage
{
    /// <summary>Waits a frame for a new resolution, then keeps each window of the stage inside the screen.</summary>
    public IEnumerator setWindowsPosition()
    {
        yield return null;
        foreach (var w in GetComponentsInChildren<BitWindow>(true))
        {
            var p = w.Position;
            w.Location = new Point(Mathf.Clamp(p.x, 0, System.Math.Max(0, Screen.width - p.width)),
                                   Mathf.Clamp(p.y, 0, System.Math.Max(0, Screen.height - p.height)));
        }
    }
}

public class BitContainer { }

public class BitDragManager { }
