/*
 * Fades the sprite in by setting its alpha to the tween progress while keeping its colour. It then
 * forces full opacity and raises endFade.
 */
using UnityEngine;
using Lorsavel.TimeTween;
using Lorsavel.Events;
using Lorsavel.Events.Events;

public class FinalFade : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public VoidEvent endFade;
    private Color cor;
    public float seconds = 1.5f;

    public void FadeFinal()
    {
        cor = spriteRenderer.color;
        TimeTween.Tween(seconds , (percentage) => spriteRenderer.color = new Color(cor.r,cor.g,cor.b, percentage), () => 
        {
            // Full alpha is set explicitly because the last progress value may fall short of 1.
            spriteRenderer.color = new Color(cor.r, cor.g, cor.b, 1);
            endFade.Raise();
        });
    }
}
