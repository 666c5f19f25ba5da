/*
 * Draggable knob that moves along world Z between two serialized places and reports a value from 0
 * to 255 through ValueChanged. Mouse down turns off the camera's MouseEllipseOrbit and stores the
 * offset between knob and cursor. Each drag step clamps the position, raises the value and then
 * moves the knob. Mouse up turns the orbit back on. Start must compute length before the first
 * drag.
 */
using UnityEngine;
using MonitorSpace;

public class RGBSlider : MonoBehaviour
{
    [SerializeField]
    private Vector3 minValuePlace;
    [SerializeField]
    private Vector3 maxValuePlace;

    private float length;

    private Vector3 offset;
    private Vector3 screenPoint;

    public Vector3 AbsoluteMinValuePlace
    {
        get { return minValuePlace; }
        set { minValuePlace = value; }
    }

    public Vector3 AbsoluteMaxValuePlace
    {
        get { return maxValuePlace; }
        set { maxValuePlace = value; }
    }

    public event ValueChangedEventHandler ValueChanged;

    void Start()
    {
        length = Mathf.Abs(maxValuePlace.z - minValuePlace.z);
    }

    void OnMouseDown()
    {
        Camera.main.GetComponent<MouseEllipseOrbit>().enabled = false;

        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        // Keeping the knob-to-cursor offset at the knob's screen depth stops the knob jumping to
        // the cursor when a drag starts.
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 
                                                                                  Input.mousePosition.y, 
                                                                                  screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Mathf.Clamp takes maxValuePlace.z as its lower bound, so the code expects the max place
        // to lie at the smaller Z.
        float z = Mathf.Clamp(curPosition.z, maxValuePlace.z, minValuePlace.z);  // ограничиетль движений

        RaiseValueChanged(coorZToColorValue(z));

        transform.position = new Vector3(transform.position.x, transform.position.y, z);
    }

    void OnMouseUp()
    {
        Camera.main.GetComponent<MouseEllipseOrbit>().enabled = true;
    }

    float coorZToColorValue(float coorZ)
    {
        // Example: min place z 0 and max place z -2 give length 2 and coef 127.5, so z = -1 yields
        // 127.5.
        float coef = 255 / length;

        return Mathf.Abs(coorZ - minValuePlace.z) * coef;
    }

    protected virtual void RaiseValueChanged(float val)
    {
        if (ValueChanged != null)
        {
            ValueChanged(val);
        }
    }
}
