/*
 * Moves the player sideways from the horizontal axis, wraps it to the opposite screen edge, and
 * raises OnplayerDeath before destroying itself when touched by a trigger tagged proyectil.
 */
using System;
using UnityEngine;

public class controles : MonoBehaviour
{
    public event Action OnplayerDeath;
    public float speed = 7.0F;
    private float mitadAnchoPantalla;
    private void Start()
    {
        float radioNave = transform.localScale.x / 2f;
        // Half the visible width plus half the scale, so wrapping waits until the object is off
        // screen; e.g. aspect 1.5, size 5, scale 1 gives 8.
        mitadAnchoPantalla = Camera.main.aspect * Camera.main.orthographicSize + radioNave;
    }
    private void Update()
    {
        float inputX = Input.GetAxisRaw("Horizontal") * speed;
        transform.Translate(Vector2.right * inputX * Time.deltaTime);
        if (transform.position.x < -mitadAnchoPantalla)
        {
            transform.position = new Vector2(mitadAnchoPantalla, transform.position.y);
        }
        if (transform.position.x > mitadAnchoPantalla)
        {
            transform.position = new Vector2(-mitadAnchoPantalla, transform.position.y);
        }
    }

    private void OnTriggerEnter2D(Collider2D triggerCollider)
    {
        if (triggerCollider.tag == "proyectil")
        {
            // Raised before Destroy, so subscribers run while the player object still exists.
            if(OnplayerDeath != null)
            {
                OnplayerDeath();
            }
            Destroy(gameObject);
        }
    }
}
