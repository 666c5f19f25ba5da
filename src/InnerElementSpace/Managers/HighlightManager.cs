/*
 * Maps hover to the part's highlight: entering calls Hover and leaving calls ResetHoverColor.
 * Press, drag and release leave it unchanged.
 */
using Highlight;

namespace InnerElementSpace.Managers{
	public class HighlightManager : AbstractManager {

		private IActiveHighlight highlight;

		public HighlightManager(IActiveHighlight highlight)
		{
			this.highlight = highlight;
		}
		public override void MouseEnter()
		{
			highlight.Hover();
		}

		public override void MouseExit()
		{
			highlight.ResetHoverColor();
		}

		public override void MouseDown()
		{
			//no work
		}

		public override void MouseDrag()
		{
            //no work
		}

		public override void MouseUp()
		{
            //no work
		}
	}
}
