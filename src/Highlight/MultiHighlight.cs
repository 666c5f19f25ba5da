/*
 * Pairs a hover effect with an active effect for one object, choosing color or material variants
 * from its serialized flags when init runs. Hover is suppressed while active: Hover and
 * ResetHoverColor do nothing after Active until ResetActiveColor clears the flag. The Transform
 * overload supports only color mode; otherwise it logs an error and leaves both effects null.
 */
using System;
using log4net;
using UnityEngine;

namespace Highlight {

	[Serializable()]
	public class MultiHighlight : IActiveHighlight {
		
		private static readonly ILog log = LogManager.GetLogger(typeof(MultiHighlight));
			
		// hover material properties
		public bool isMaterial = false;
		public Material hoverMaterial;

		private AbstractHighlight hoverHighlight;
		private AbstractHighlight activeHighlight;
		
		// active material properties
		public Material activeMaterial;

		private bool isActive = false;

		// hover/active color properties
		public Color hoverColor = Color.yellow;
		public Color activeColor = Color.green;
		
		public bool isColor = true;
					
		public void init(Renderer renderer) {
			hoverHighlight = createHoverHighlight(renderer);						
			activeHighlight = createActiveHighlight(renderer);						
		}
		
		private AbstractHighlight createHoverHighlight(Renderer renderer) {
			AbstractHighlight ah = null;
			// isColor takes priority when both flags are set; with neither flag set this returns
			// null.
			if(isColor) {
				ah = HighlightBuilder.createHighlightChildren(
					hoverColor, renderer);
			}
			else if(isMaterial) {
				ah = HighlightBuilder.createMaterialHighlight(
					hoverMaterial, renderer);
			}
			return ah;
		}
		
		private AbstractHighlight createActiveHighlight(Renderer renderer) {
			AbstractHighlight ah = null;
			if(isColor) {
				ah = HighlightBuilder.createHighlightChildren(
					activeColor, renderer);
			}
			else if(isMaterial) {
				ah = HighlightBuilder.createMaterialHighlight(
					activeMaterial, renderer);
			}
			return ah;
		}
		
		public void init(Transform transform) {
			hoverHighlight = createHoverHighlight(transform);
			activeHighlight = createActiveHighlight(transform);		
		}
		
		private AbstractHighlight createHoverHighlight(Transform transform) {
			AbstractHighlight ah = null;
			if(isColor) {
				ah = HighlightBuilder.createHighlightChildren(
					hoverColor, transform);
			}
			else {
				log.Error("isColor is expected");
			}
			return ah;
		}
		
		private AbstractHighlight createActiveHighlight(Transform transform) {
			AbstractHighlight ah = null;
			if(isColor) {
				ah = HighlightBuilder.createHighlightChildren(
					activeColor, transform);
			}
			else {
				log.Error("isColor is expected");
			}
			return ah;
		}
		
		public void Hover() {
			if(isActive == false) {
				// An active object keeps its active color, because hovering would overwrite it.
				hoverHighlight.Do();
			}
		}
		
		public void Active() {
			activeHighlight.Do();
			isActive = true;
		}
		
		public void ResetHoverColor() {
			if(isActive == false) {
				hoverHighlight.reset();	
			}
		}
		
		public void ResetActiveColor() {
			activeHighlight.reset();
			isActive = false;
		}
		
		public void Reset() {
			// The hover reset runs first, while isActive may still be set, so for an active object
			// only the active reset restores the colors and clears the flag.
			ResetHoverColor();
			ResetActiveColor();
		}
	}
}
