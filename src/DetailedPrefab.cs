/*
 * A detailed object that, on creation, applies its configured rotation and uniform scale,
 * optionally registers its child tip windows with the GUI stage, and can spin each frame about one
 * axis. Its two nested helpers hold inspector settings and a back reference to the prefab, which
 * init sets. Destroying the prefab removes the tip windows before the object itself, and the tips'
 * close button destroys the whole prefab.
 */
using UnityEngine;
using Zenmelix.Unity.Gui;



public class DetailedPrefab : AbstractDetailedObject
{
    public Rect cameraNormalizedViewportRect;
    public Vector3 orignRotation;
    public bool isTips;
    public bool isRotate;
    public float scale = 1f;

    [SerializeField]
    private RotationManager rotationManager = new RotationManager();
    [SerializeField]
    private TipsManager tipsManager = new TipsManager();

    protected override void init()
    {
        transform.localEulerAngles = orignRotation;
        transform.localScale = new Vector3(scale, scale, scale);

        if (isTips)
        {
            tipsManager.setDetailedPrefab(this);
            tipsManager.init();
        }


        // Set even when isRotate is false, because this call also caches the rotation vector that
        // Update uses.
        rotationManager.setDetailedPrefab(this);
    }

    public override void destroy()
    {
		if (isTips && tipsManager != null) {
			tipsManager.closeTips();
		}
        base.destroy();
    }


    public RotationManager getRotationManager()
    {
        return rotationManager;
    }

    public TipsManager getTipsManager()
    {
        return tipsManager;
    }

    private void Update()
    {
        if (isRotate)
        {
            rotationManager.rotate();
        }
    }

    [System.Serializable]
    public class TipsManager
    {
        public BitButton btClose;

        private BitWindow[] tips;

        private DetailedPrefab dp;

        public void setDetailedPrefab(DetailedPrefab dp)
        {
            this.dp = dp;
        }

        public void init()
        {
            // The windows are gathered once here, and closeTips destroys exactly this set.
            tips = dp.GetComponentsInChildren<BitWindow>();


            foreach (var t in tips)
            {
                BitStage.Current.AddControl(t);
            }


            // The handler destroys the owning prefab, which in turn closes the tips through
            // destroy.
            btClose.MouseClick += new MouseClickEventHandler(btClose_MouseClick);
        }

	    public void closeTips() {
			foreach ( var t in tips ) {
				GameObject.Destroy(t.gameObject);
			}
	    }

        private void btClose_MouseClick(object sender, MouseEventArgs e)
        {
            dp.destroy();
        }
    }

    [System.Serializable]
    public class RotationManager
    {
        public Axis rotationAxis = Axis.Y;
        public float speed = 5f;

        private Vector3 rotationVector;

        private DetailedPrefab dp;

        public void setDetailedPrefab(DetailedPrefab dp)
        {
            this.dp = dp;
            // Computed once, so a later change to rotationAxis has no effect until
            // setDetailedPrefab runs again.
            rotationVector = calcRotationVector();
        }

        public void rotate()
        {
            // Rotate works in local space and speed is in degrees per second; for example, speed 5
            // about Y turns the object 5 degrees around its own up axis each second.
            dp.transform.Rotate(rotationVector*Time.deltaTime*speed);
        }

        private Vector3 calcRotationVector()
        {
            Vector3 v = Vector3.zero;
            switch (rotationAxis)
            {
                case Axis.X:
                    v = Vector3.right;
                    break;
                case Axis.Y:
                    v = Vector3.up;
                    break;
                case Axis.Z:
                    v = Vector3.forward;
                    break;
            }

            return v;
        }

    }
}
