/*
 * Turns the main camera's orbit off on press and back on when the pointer leaves, and on release
 * shows the part's detail tip and activates its highlight.
 */
using InnerElementSpace.Strategy;
using Zenmelix.Unity.Gui;
using UnityEngine;

namespace InnerElementSpace.Managers{
	public class DetailManager : AbstractManager
	{
		private OpenDetailStrategy strategy;
		
		public DetailManager(BitWindow detailTip, Highlight.IActiveHighlight highlight)
		{
			strategy = new OpenDetailStrategy(detailTip, highlight);
		}

		public override void MouseEnter()
		{
			
		}

		public override void MouseExit()
		{
			Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = true;
			
		}

		public override void MouseDown()
		{
			Camera.main.GetComponent<MouseEllipseOrbit>().IsOrbit = false;
		}

		public override void MouseDrag()
		{
			
		}

		public override void MouseUp()
		{
			// InnerElement forwards release here only when the pointer did not move after the
			// press.
			strategy.execute();
		}
	}
}
