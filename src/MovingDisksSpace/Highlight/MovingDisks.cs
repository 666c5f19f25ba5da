/*
 * Holds two pieces for the moving disk stack. MovingDiskHighlight recolors a list of bottom disks
 * together for hover and active states, restoring the colors captured in init, keyed by instance
 * ID. MovingDisks toggles the stack on a right press on any disk, playing one clip forward or
 * backward.
 */
using UnityEngine;

using System;
using log4net;
using Highlight;

namespace MovingDisksSpace.Highlight {
	[Serializable()]
	public class MovingDiskHighlight : IActiveHighlight {
		
		private System.Collections.Generic.List<ButtomDisk> listButtomDisks;

		public Color hoverColor = Color.yellow;
		public Color activeColor = Color.green;
			
		private bool isActive = false;
		private System.Collections.Generic.Dictionary<int, Color> dictOrignColors = new System.Collections.Generic.Dictionary<int, Color>();
		public void init(System.Collections.Generic.List<ButtomDisk> listButtomDisks) {
			this.listButtomDisks = listButtomDisks;
			foreach(ButtomDisk bd in listButtomDisks) {
                // Dictionary.Add throws on a duplicate key, so the list must not hold the same
                // disk twice and init can run only once per instance.
                dictOrignColors.Add(bd.GetInstanceID(), bd.renderer.material.color);
			}
		}
		
		public void Hover() {
			// Unlike ResetHoverColor, this does not check isActive, so hovering an active stack
			// replaces the active color.
			foreach(ButtomDisk bd in listButtomDisks) {
				bd.renderer.material.color = hoverColor;
			}
		}
		
		public void Active() {
			foreach(ButtomDisk bd in listButtomDisks) {
				bd.renderer.material.color = activeColor;
			}
			isActive = true;
		}
		
		public void ResetHoverColor() {
			if(isActive == false) {
				foreach(ButtomDisk bd in listButtomDisks) {
					// A disk added to the list after init has no entry here, and this lookup
					// throws KeyNotFoundException for it.
					bd.renderer.material.color = dictOrignColors[bd.GetInstanceID()];
				}
			}	
		}
		
		public void ResetActiveColor() {
			foreach(ButtomDisk bd in listButtomDisks) {
				bd.renderer.material.color = dictOrignColors[bd.GetInstanceID()];
			}
			isActive = false;
		}
		
		public void Reset() {
			ResetHoverColor();
			ResetActiveColor();
		}
	}
}

[AddComponentMenu("Hard disk/Moving disks")]
public class MovingDisks : AbstractElement {
	
	private static readonly ILog log = LogManager.GetLogger(typeof(MovingDisks));

    public LiftDisksController liftDisks;
    public ButtomDisk[] disks;

	void Start () {
		foreach(ButtomDisk bd in disks) {
			bd.RightMouseDown += delegate {
				log.Info ("BottomDisk right mouse down");
                if (getState() == State.Assembled)
                {
					disassemble();
				}
				else {
					assemble();
				}
			};
		}
	}
	
	public override void assemble() {
        setState(State.Assembled);
        liftDisks.setState(State.Assembled);

        // Starting at normalizedTime 1 with speed -1 plays the clip from its end back to its
        // start; e.g. a 2 s clip reaches its first frame after 2 s.
        animation[animation.clip.name].normalizedTime = 1;
        animation[animation.clip.name].speed = -1;
        animation.Play();
	}
	
	public override void disassemble() {
        setState(State.Disassembled);
        // Disassembling also records the lift as assembled without playing its clip, so the next
        // left press on a disk takes the lift's disassemble branch.
        liftDisks.setState(State.Assembled);

        animation[animation.clip.name].normalizedTime = 0;
        animation[animation.clip.name].speed = 1;
        animation.Play();
	}
}
