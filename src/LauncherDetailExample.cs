/*
 * A launcher that builds its hover highlight through HighlightBuilder from the configured colour
 * and its renderer.
 */
using UnityEngine;

public class LauncherDetailExample : AbstractLauncherDetail
{
	public Color diffuseColor = Color.yellow;

    protected override void initHighligh()
    {
        highlight = Highlight.HighlightBuilder.createHighlightChildren(diffuseColor, renderer);
    }
}
