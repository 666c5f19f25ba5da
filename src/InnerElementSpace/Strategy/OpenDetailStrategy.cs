/*
 * DetailManager calls this on release, which InnerElement forwards only when the pointer did not
 * move. execute shows the part's detail tip, activates its highlight and returns true.
 */
using Highlight;
using Zenmelix.Unity.Gui;
using InnerElementSpace.Types;
using UnityEngine;

namespace InnerElementSpace.Strategy{
	public class OpenDetailStrategy : IStrategy
	{
		private BitWindow detailTip;
		private IActiveHighlight highlight;
		
		public OpenDetailStrategy(BitWindow detailTip, IActiveHighlight highlight)
		{
			this.detailTip = detailTip; 
			this.highlight = highlight;
		}

		public bool execute()
		{
			detailTip.show();
			highlight.Active();
			return true;
		}
		
		private void setCameraTarget(Vector3 pos)
		{
			Camera.main.GetComponent<MouseEllipseOrbit>().NewTargetPosition = pos;
		}

	
	}
}
