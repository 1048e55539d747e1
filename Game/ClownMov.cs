/*
 * Moves the object every frame by the horizontal and vertical input axes and starts a timed jump
 * on the Jump button. During the jump a tween lifts the child sprite by the curve value times
 * _jumpHeight and narrows this object's x scale toward _shadowMinX. When the tween ends it clears
 * the jumping flag and raises _onFinishJump. LightButton reads Jumping so that a tile is not
 * toggled while the clown is in the air.
 */
using Lorsavel.Events.Events;
using System;
using UnityEngine;
using Lorsavel.TimeTween;

public class ClownMov : MonoBehaviour
{
    [SerializeField] private Transform _clownSprite;
    [SerializeField] private float _speed = 1f;
    [SerializeField] private AnimationCurve _jumpCurve;
    [SerializeField] private float _jumpHeight = 1f;
    [SerializeField] private float _jumpTimeSeconds = 1f;
    [SerializeField] private float _shadowMinX = 0.35f;

    public VoidEvent _onFinishJump;

    private bool _jumping = false;

    public bool Jumping => _jumping;

    void Start()
    {
        
    }

    void Update()
    {
        float deltaX = Input.GetAxis("Horizontal");
        float deltaY = Input.GetAxis("Vertical");
        // Input longer than 1 is scaled to length 1, so diagonal movement is no faster than straight.
        float absNorm = (float)Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
        // For full right and up input, (1,1) has a length of about 1.414, so each axis becomes
        // about 0.707.
        if(absNorm > 1)
        {
            deltaX /= absNorm;
            deltaY /= absNorm;
        }

        // The step is not scaled by Time.deltaTime, so _speed is a distance per frame.
        transform.position += new Vector3(deltaX * _speed, deltaY * _speed);

        // The flag stops a second jump from starting mid-tween, which would capture an already
        // lifted origin.
        if (Input.GetButtonDown("Jump") && !_jumping)
        {
            DoJump();
        }
    }

    private void DoJump()
    {
        _jumping = true; // Empieza el salto

        // The height is offset from this start value each frame, so it does not build up.
        Vector3 clownOriginPos = _clownSprite.localPosition;

        TimeTween.Tween(_jumpTimeSeconds, (percentage) =>
        {
            // When the curve value is 1, the default settings give an x scale of 0.35.
            transform.localScale = new Vector3(Mathf.Lerp(1, _shadowMinX, _jumpCurve.Evaluate(percentage)), transform.localScale.y, transform.localScale.z);
            _clownSprite.localPosition = new Vector3(0, clownOriginPos.y + _jumpCurve.Evaluate(percentage) * _jumpHeight, 0);
        }, () =>
        {
            _jumping = false; // Acaba el salto
            _onFinishJump.Raise(); // Evento de cuando termina el salto
        });
    }
}
