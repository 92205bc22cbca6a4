/*
 * Moves along its own down axis, so a spawn rotation tilts the path; speed is set once from
 * speedMinMax by the difficulty at spawn, and the object is destroyed below the screen.
 */
using UnityEngine;

public class proyectil : MonoBehaviour
{
    public Vector2 speedMinMax;
    float speed;
    float alturaVisible;

    void Start()
    {
        speed = Mathf.Lerp(speedMinMax.x, speedMinMax.y, dificultad.porcentajeDificultad());
        alturaVisible = - Camera.main.orthographicSize - transform.localScale.y;
    }

    void Update()
    {
        transform.Translate(Vector3.down * speed * Time.deltaTime);
        if(transform.position.y < alturaVisible)
        {
            Destroy(gameObject);
        }
    }
}
