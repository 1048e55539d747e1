/*
 * A lamp tile that toggles when the player enters its trigger without jumping, or when a jump ends
 * with the player still inside. Each toggle recolours the sprite, shows or hides the glow, and
 * raises _onButtonSwitch. Board compares IsOn with shouldBeOn.
 */
using Lorsavel.Events.Events;
using UnityEngine;

public class LightButton : MonoBehaviour
{
    public bool shouldBeOn = false;
    [SerializeField] private VoidEvent _onButtonSwitch;

    [SerializeField] private Color _colorOn = Color.green;
    [SerializeField] private Color _colorOff = Color.white;

    public SpriteRenderer _glow;

    public float glowTransparency = 0.5f;

    private SpriteRenderer _sprite;
    private bool _isOn = false;
    private bool _clownInside = false;

    private Color glowColor;

    public bool IsOn => _isOn;

    void Start()
    {
        _sprite = GetComponent<SpriteRenderer>();

        // Tiles meant to be on use gray as their off colour, so they look different from other
        // tiles while unlit.
        if (shouldBeOn)
        {
            _colorOff = Color.gray;
            _sprite.color = _colorOff;
        }

        // The glow uses the on colour with its alpha set to glowTransparency, which is 0.5 by
        // default.
        glowColor = new Color(_colorOn.r, _colorOn.g, _colorOn.b, glowTransparency);
    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            _clownInside = true;
            // The object tagged Player must have a ClownMov, or this call throws.
            if(!collision.gameObject.GetComponent<ClownMov>().Jumping) // Si el payaso no salta
            {
                ButtonSwitch();
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // A jump that ends after the player has left the tile does not toggle it.
            _clownInside = false;
        }
    }

    /// <summary>
    /// Jumping is not checked here, so this must be called only after the jump ends.
    /// </summary>
    public void ClownFinishJump()
    {
        if (_clownInside)
        {
            ButtonSwitch();
        }
    }

    public void ButtonSwitch()
    {
        _isOn = !_isOn;
        _sprite.color = _isOn ? _colorOn : _colorOff;

        if (_isOn)
        {
            _glow.color = glowColor;
            _glow.gameObject.SetActive(true);
        }
        else
        {
            _glow.gameObject.SetActive(false);
        }

        _onButtonSwitch.Raise();
    }

}
