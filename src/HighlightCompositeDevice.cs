/*
 * Highlights a whole device by recolouring every material of every child renderer, with one colour
 * on hover and another while active. isActive ties the two: once Active is called, Hover and
 * ResetHoverColor do nothing until ResetActiveColor restores the original colours and clears the
 * flag. Unity mouse messages drive it directly, and IActiveHighlight callers use the same methods.
 */
using System.Collections.Generic;
using Highlight;
using UnityEngine;

[AddComponentMenu ("Highlight/CompositeDevice")]
public class HighlightCompositeDevice : MonoBehaviour, IActiveHighlight
{
    public Color hoverColor = new Color32(255, 229, 0, 255);
    public Color activeColor = new Color32(150, 200, 240, 255);
    private HighlightChildren hoverHighlight;
    private HighlightChildren activeHighlight;
    private bool isActive;    

    private void Awake()
    {
        // Built in Awake, so each instance records the material colours as they are at that
        // moment, and both instances restore to those same originals.
        hoverHighlight = new HighlightChildren(hoverColor, transform);
        activeHighlight = new HighlightChildren(activeColor, transform);
    }

    private void OnMouseEnter()
    {
        Hover();
    }

    private void OnMouseExit()
    {
        ResetHoverColor();        
    }

    private void OnMouseDown()
    {
        Active();
    }

    public void Hover()
    {
        if (!isActive)
        {
            hoverHighlight.Do();
        }
    }

    public void Active()
    {
        activeHighlight.Do();
        isActive = true;
    }

    public void ResetHoverColor()
    {
        if (!isActive)
        {
            hoverHighlight.reset();
        }
    }

    public void ResetActiveColor()
    {
        activeHighlight.reset();
        isActive=false;
    }

    public void Reset()
    {
        ResetHoverColor();
        ResetActiveColor();
    }

    class HighlightChildren
    {        
        private Color[] orignColors;
        private Color color;
        
        private Renderer[] children;
        Dictionary<Material, Color> dictionary = new Dictionary<Material, Color>();

        public HighlightChildren(Color color, Transform transform)
        {
            this.color = color;
            children = transform.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in children)
            {
                foreach (Material m in r.materials)
                {                    
                    // Dictionary.Add throws ArgumentException if the same material appears twice.
                    dictionary.Add(m, m.color);                    
                }
            }
        }

        public void Do()
        {            
            // Iterates over a copy of the keys while writing the colours.
            foreach (Material m in new List<Material>(dictionary.Keys))
            {
                m.color = color;
            }
        }

        public void reset()
        {
            foreach (Material m in new List<Material>(dictionary.Keys))
            {
                m.color = dictionary[m];
            }
        }
    }
}
