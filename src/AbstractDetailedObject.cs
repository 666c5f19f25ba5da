/*
 * Base class for shown detail objects; subclasses do their setup in init, which Awake calls when
 * the object is created.
 */
using UnityEngine;

public abstract class AbstractDetailedObject : MonoBehaviour
{
    protected abstract void init();

    private void Awake()
    {
        init();
    }

    public virtual void destroy()
    {
        Destroy(gameObject);
    }
}
