/*
 * A mouse-driven camera that orbits a target at a distance taken from an ellipse, with semi-axis a
 * along the target's forward axis and b across it. Scrolling scales the ellipse, and the pan
 * button can move the target toward a raycast hit. Each LateUpdate applies orbit input, optional
 * panning, orbit coasting, the rotation from x and y, scroll coasting and wheel input in that
 * order, then clamps the distance and places the camera. Orbit and scroll coasting each use an
 * Inertia that decays a per-frame speed; OrbitMode fires while the orbit button is held and
 * NormalMode fires when it is released.
 */
using UnityEngine;

public class MouseEllipseOrbit : MonoBehaviour
{
    //Объявление делегатов
    public delegate void OrbitModeEventHandler();
    public delegate void NormalModeEventHandler();


    public Transform target;
    public MOUSE_BUTTON mouseButtonOrbit = MOUSE_BUTTON.MOUSE_RIGHT;
    public MOUSE_BUTTON mouseButtonPan = MOUSE_BUTTON.MOUSE_CENTER;
    public bool isPanning = false;
    public float panningSpeed = 5.0f;
    public int panningLayer = 0;
    /// <summary>
    /// Semi-axis of the distance ellipse along the target's forward axis, while b lies across it;
    /// scrolling rescales both by the same factor.
    /// </summary>
    public float a = 10.0f;
    public float b = 10.0f;
    /// <summary>
    /// Start and orbiting recompute this from the ellipse, while scrolling and scroll coasting
    /// change it directly.
    /// </summary>
    private float distance = 10.0f;



    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public bool isScrolling = true;
    public float scrollSpeed = 1f;
    public float scrollMinDistance = 1f;
    public float scrollMaxDistance = 10f;

    /// <summary>
    /// Per-frame decay factor for coasting; for example, 0.9 keeps 90% of the speed each frame.
    /// These values are read only in Awake.
    /// </summary>
    public float orbitInertiaCoeff;
    public float scrollInertiaCoeff;
    /// <summary>
    /// private variable
    /// </summary>
    private float x = 0.0f;
    /// <summary>
    /// Pitch in degrees, which calcRotation clamps to yMinLimit..yMaxLimit every frame; x is the
    /// yaw, which orbit input and coasting add to.
    /// </summary>
    private float y = 0.0f;
    private float angle;
    private Vector3 newTargetPosition;
    private Vector3 angles;
    private Inertia orbitInertia;
    private Inertia scrollInertia;
    /// <summary>
    /// Distance before the latest wheel step; calcAB divides it by the new distance to get the
    /// ellipse scale factor.
    /// </summary>
    private float previousDistance;
    /// <summary>
    /// When false, orbit() ignores mouse input; it can be set through IsOrbit.
    /// </summary>
    private bool isOrbit = true;


    //Объявление событий
    public event OrbitModeEventHandler OrbitMode;
    public event NormalModeEventHandler NormalMode;

    void Awake()
    {
        // Captured here so that init can later reset yaw and pitch to the starting view.
        angles = transform.eulerAngles;
        orbitInertia = new Inertia(orbitInertiaCoeff);
        scrollInertia = new Inertia(scrollInertiaCoeff);
    }

    void Start()
    {
        newTargetPosition = target.position;

        x = angles.y;
        y = angles.x;

        if (rigidbody)
        {
            rigidbody.freezeRotation = true;
        }

        orbit();
        scroll();

        // Derives the starting distance from the ellipse at the initial pose and seeds
        // previousDistance to match.
        calcDistance();
        previousDistance = distance;
    }

    // Нужен для того что бы камера передвигалась после просчета физики
	void LateUpdate()
	{
	    // Holding the orbit button cancels scroll coasting and sets distance from the ellipse.
	    // With MOUSE_BUTTON.NONE this runs every frame.
	    if (checkMouseButton(mouseButtonOrbit))
	    {
	        orbit();

            scrollInertia.stop();
            calcDistance();

            RaiseOrbitMode();
	    }

	    if (isPanning)
        {
            panning();
	    }
	    
        // With MOUSE_BUTTON.NONE this is also true every frame, so NormalMode fires and coasting
        // restarts each frame.
        if (checkMouseButtonUp(mouseButtonOrbit))
	    {
	        RaiseNormalMode();
	        // Starts coasting with the yaw step of the last orbit frame, which orbit() stored as
	        // the speed.
	        orbitInertia.start();
	    }


	    // Coasting changes only the yaw, and the distance is re-read from the ellipse because the
	    // viewing angle has changed.
	    if (orbitInertia.IsInertia)
	    {
	        orbitInertia.execute(ref x);
            calcDistance();
	    }


	    // Also writes the clamped pitch back into y, so it cannot drift past the limits between
	    // frames.
	    calcRotation(x, y);

        if (scrollInertia.IsInertia)
        {
            scrollInertia.execute(ref distance);
            calcAB();
        }

	    if (isScrolling)
	    { 
            scroll();
	    }


	    // Keeps the camera inside the scroll range even when the ellipse, coasting or a wheel step
	    // overshoots it.
	    distance = Mathf.Clamp(distance, scrollMinDistance, scrollMaxDistance);

        // Sets the local position, so the camera sits distance units back along its own facing,
        // measured from its parent's origin.
        transform.localPosition = transform.localRotation * new Vector3(0.0f, 0.0f, -distance);
    }








    void orbit()
    {
        if (!isOrbit) return;
        if (target)
        {
            // Fresh input cancels coasting, and this frame's yaw change becomes the speed that
            // coasting starts from on release.
            orbitInertia.stop();
            float xChange = x;

            // The 0.02 factor scales axis input; for example, Mouse X 1 with xSpeed 250 adds 5
            // degrees of yaw. Moving the mouse up lowers the pitch.
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;

            float xMove = x;

            orbitInertia.setSpeed(xMove - xChange);
        }
    }


    void panning() 
    {
        if (checkMouseButton(mouseButtonPan))
        {
            snap();
        }

        // Runs every frame while isPanning is set, easing the target part of the way toward the
        // last snapped point; for example, panningSpeed 5 at 60 fps covers about 8% of the
        // remaining gap per frame.
        target.position = Vector3.Lerp(target.position, newTargetPosition, Time.deltaTime * panningSpeed);
    }

    void snap()
    {
        // Needs a Camera component on this object, which casts the ray through the pointer.
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();

        // panningLayer is passed as a layer mask, and hits farther than 200 units leave the target
        // goal unchanged.
        if(Physics.Raycast(ray, out hit, 200, panningLayer))
        {
            newTargetPosition = hit.point;
        }

    }



    void calcRotation(float x, float y)
    {
        this.y = y = clampAngle(y, yMinLimit, yMaxLimit);

        Quaternion rotation = Quaternion.Euler(y, x, 0);

        transform.rotation = rotation;
    }


    void calcDistance()
    {


        Vector3 vector =  transform.position - target.position;
        // f is the angle in degrees between the camera's offset from the target and the target's
        // forward axis.
        float f = Vector3.Angle(vector, target.forward);


        float numerator = Mathf.Pow(a, 2) * Mathf.Pow(b, 2);

        float denominator = Mathf.Pow(a, 2) * Mathf.Pow(Mathf.Sin(f * Mathf.Deg2Rad), 2) +
                            Mathf.Pow(b, 2) * Mathf.Pow(Mathf.Cos(f * Mathf.Deg2Rad), 2);

        // This is the polar form of an ellipse measured from its centre; for example, a=10 and b=5
        // give 10 at f=0, 5 at f=90 and about 6.32 at f=45.
        distance = Mathf.Sqrt(numerator / denominator);

    }


    void scroll()
    {
        previousDistance = distance;
        // Wheel forward shortens the distance and wheel back lengthens it, and each step sets a
        // coasting speed of twice the step. The inclusive range checks run before the step, so one
        // step can overshoot until LateUpdate clamps it.
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && distance >= scrollMinDistance)
        {
            scrollInertia.start();
            distance += -Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;
            scrollInertia.setSpeed((distance - previousDistance)*2f);
            calcAB();
        }

        if (Input.GetAxis("Mouse ScrollWheel") < 0 && distance <= scrollMaxDistance)
        {
            scrollInertia.start();

            distance += -Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;

            scrollInertia.setSpeed((distance - previousDistance) * 2f);
            calcAB();
        }
    }


    bool checkMouseButton(MOUSE_BUTTON button)
    {
        // MOUSE_BUTTON.NONE means no button is needed, so the check always passes.
        if (button == MOUSE_BUTTON.NONE 
            || (button == MOUSE_BUTTON.MOUSE_LEFT  && Input.GetMouseButton(0))
            || (button == MOUSE_BUTTON.MOUSE_RIGHT && Input.GetMouseButton(1))
            || (button == MOUSE_BUTTON.MOUSE_CENTER && Input.GetMouseButton(2))
            ) return true;
        return false;
    }

    bool checkMouseButtonUp(MOUSE_BUTTON button)
    {
        if (button == MOUSE_BUTTON.NONE
            || (button == MOUSE_BUTTON.MOUSE_LEFT && Input.GetMouseButtonUp(0))
            || (button == MOUSE_BUTTON.MOUSE_RIGHT && Input.GetMouseButtonUp(1))
            || (button == MOUSE_BUTTON.MOUSE_CENTER && Input.GetMouseButtonUp(2))
            ) return true;
        return false;
    }

    float clampAngle(float angle, float min, float max)
    {
        if (angle < -360) 
        {
            angle += 360;
        }
        if (angle > 360)
        {
            angle -= 360;
        }

        return Mathf.Clamp(angle, min, max);
    }

    void calcAB()
    {
        // Skips rescaling when the distance, rounded outward, leaves the scroll range; for
        // example, with a range of 1..10, a distance of 10.2 rounds up to 11 and is skipped.
        if (Mathf.Floor(distance) < scrollMinDistance || Mathf.Ceil(distance) > scrollMaxDistance) return;


        // previousDistance 10 and distance 8 give coeff 1.25, so a and b shrink to 80%.
        float coeff = previousDistance/distance;

        // Guards against a zero previousDistance, which would make a and b infinite.
        if (coeff == 0) return;

        a = a / coeff;
        b = b / coeff;

        // Re-derives the distance from the rescaled ellipse, so the stored distance follows the
        // ellipse rather than the raw wheel step.
        calcDistance();

    }


    /// <summary>
    /// Resets yaw and pitch to the pose captured in Awake and applies input once, leaving the
    /// distance and the ellipse as they are.
    /// </summary>
    public void init()
    {
        x = angles.y;
        y = angles.x;

        orbit();
        scroll();
    }



    public bool IsOrbit
    {
        get { return isOrbit; }
        set { isOrbit = value; }
    }

    public Vector3 NewTargetPosition
    {
        get { return newTargetPosition; }
        set { newTargetPosition = value; }
    }


    /// <summary>
    /// A decaying per-frame speed: each execute multiplies the speed by the coefficient and adds it
    /// to the value, then stops once the speed rounds to zero at three decimals. For example, speed
    /// 1 with coefficient 0.5 adds 0.5, then 0.25, then 0.125, and so on.
    /// </summary>
    public class Inertia
    {
        private float speed;
        private bool isInertia;
        private float inertiaCoeff = 0.9f;

        public Inertia(float inertiaCoeff)
        {
            // Replaces the 0.9 field default, so the inspector value passed in is the one used.
            this.inertiaCoeff = inertiaCoeff;
        }

        public void setSpeed(float speed)
        {
            this.speed = speed;
        }

        public bool IsInertia
        {
            get { return isInertia; }
            set { isInertia = value; }
        }

        public void execute(ref float val)
        {
            speed *= inertiaCoeff;
            val += speed;

            if (System.Math.Round(speed, 3) == 0) IsInertia = false;
        }

        public void start()
        {
            isInertia = true;
        }

        public void stop()
        {
            isInertia = false;
        }
    }

    protected virtual void RaiseOrbitMode()
    {
        if (OrbitMode != null)
            OrbitMode();
    }

    protected virtual void RaiseNormalMode()
    {
        if (NormalMode != null)
            NormalMode();
    }
}
