/*
 * Provides interchangeable hover effects for a renderer: each one captures the look to restore
 * when it is built, Do applies the effect and reset restores it. The color variants change the
 * material color of one renderer or of every renderer below an object. The material variants add
 * one extra material to the renderer's list. HighlightBuilder wraps the constructors, and
 * HighlightUtils tints every material of a renderer.
 */
using UnityEngine;
using log4net;

namespace Highlight {
	public abstract class AbstractHighlight {

		protected Renderer renderer;

		public abstract void Do();
		
		public abstract void reset();
		
		/// <summary>
		/// When false, the color variants skip Do, but reset still restores. The material variants
		/// ignore this flag.
		/// </summary>
		public bool isHighLight = true;
		
		public AbstractHighlight(Renderer renderer) {
			this.renderer = renderer;
		}
	}

	public class HighlightOnMainColor : AbstractHighlight {
		private Color orignColor;
		private Color color;
		public HighlightOnMainColor(Color color, Renderer renderer) 
			: base(renderer) {
			// The original color is read only once, here, so reset overwrites any color set on the
			// material since construction.
			orignColor = renderer.material.color;
			this.color = color;
			this.renderer = renderer;
		}
		public override void Do() {
			if(isHighLight) {
				renderer.material.color = color;
			}
		}
		public override void reset() {
			renderer.material.color = orignColor;
		}
	}
	
	public class HighlightChildren : AbstractHighlight {
		private Color[] orignColors;
		private Color color;
		private Renderer[] children;
		public HighlightChildren(Color color, Renderer renderer) 
			: base(renderer) {
			this.renderer = renderer;
			this.color = color;
			// The result includes the renderer's own object and all its descendants. Colors are
			// stored by index so reset can give each renderer back its own color.
			this.children = renderer.GetComponentsInChildren<Renderer>();
			orignColors = new Color[children.Length];
			for(int i = 0; i < children.Length;++i) {
				orignColors[i] = children[i].material.color;
			}
		}
		
		public HighlightChildren(Color color, Transform transform) 
			: base(transform.renderer) {
			this.color = color;
			this.children = transform.GetComponentsInChildren<Renderer>();
			orignColors = new Color[children.Length];
			for(int i = 0; i < children.Length;++i) {
				orignColors[i] = children[i].material.color;
			}
		}
				
		public override void Do() {
			if(!isHighLight) {
				return;
			}
			for(int i = 0; i < children.Length; ++i) {
				children[i].material.color = color;
			}
		}
	
		public override void reset() {
			for(int i = 0; i < children.Length; ++i) {
				children[i].material.color = orignColors[i];
			}
		}
	}

	public class MaterialHighlight : AbstractHighlight {
		private Material[] orignMaterials;
		private Material hoverMaterial;
		private Color color;
		
		public MaterialHighlight(Material hoverMaterial, Renderer renderer) 
			: base(renderer) {
			// Do builds a fresh array from these saved materials plus the hover material on every
			// call, so repeated Do calls do not stack; e.g. two originals always give three
			// materials.
			orignMaterials = renderer.materials;
			this.renderer = renderer;
			this.hoverMaterial = hoverMaterial;
		}
		
		public override void Do() {
			System.Collections.Generic.List<Material> list = new System.Collections.Generic.List<Material>();
			list.AddRange(orignMaterials);
			list.Add(hoverMaterial);
			renderer.materials = list.ToArray();
		}
	
		public override void reset() {
			renderer.materials = orignMaterials;
		}
	}

	public class OutlineHighlight : AbstractHighlight {
		private Material[] orignMaterials;
		private Material outlineMaterial;
		private Color color;
		
		public OutlineHighlight(Material outlineMaterial, Renderer renderer) 
			: base(renderer) {
			orignMaterials = renderer.materials;
			this.renderer = renderer;
			this.outlineMaterial = outlineMaterial;
		}
		
		public override void Do() {
			System.Collections.Generic.List<Material> list = new System.Collections.Generic.List<Material>();
			// The outline material goes first and the originals follow, the reverse of
			// MaterialHighlight.
			list.Add(outlineMaterial);
			list.AddRange(orignMaterials);
			renderer.materials = list.ToArray();
		}
	
		public override void reset() {
			renderer.materials = orignMaterials;
		}
	}
	
	public class HighlightBuilder {
		
		public static AbstractHighlight createHighlightOnMainColor(
			Color color, Renderer renderer) {
			return new HighlightOnMainColor(color, renderer);
		}
		
		public static AbstractHighlight createHighlightChildren(
			Color color, Renderer renderer) {
			return new HighlightChildren(color, renderer);
		}

        public static AbstractHighlight createHighlightChildren(
            Color color, Transform transform)
        {
			return new HighlightChildren(color, transform);
		}
		
		public static AbstractHighlight createOutlineHighlight(
			Material outlineMaterial, Renderer renderer) {
			return new OutlineHighlight(outlineMaterial, renderer);
		}
		
		public static AbstractHighlight createMaterialHighlight(
			Material hoverMaterial, Renderer renderer) {
			return new MaterialHighlight(hoverMaterial, renderer);
		}				
	}
	
	public class HighlightUtils {
		
		public static void setColorToAllMaterials(Renderer renderer, Color color) {
			// No original colors are kept, so nothing in this class can undo this tint.
			foreach(Material m in renderer.materials) {
				m.color = color;
			}
		}
	}
}
