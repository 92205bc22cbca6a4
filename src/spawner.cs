/*
 * Spawns a projectile just above the top edge whenever the interval elapses, with random x, tilt
 * and size; the interval shrinks as difficulty rises.
 */
using UnityEngine;

public class spawner : MonoBehaviour
{
    public GameObject proyectilesPreFab;
    public Vector2 segEntreSpawnsMinMax;
    float sigSpawn;
    public Vector2 spawnTminMax;
    public float spawnAngMax;
    private Vector2 mitadTpantalla;

    private void Start()
    {
        mitadTpantalla = new Vector2(Camera.main.aspect * Camera.main.orthographicSize, Camera.main.orthographicSize);
    }

    void Update()
    {
        if (Time.time > sigSpawn)
        {
            // Goes from y toward x, so y is the slowest interval; e.g. y=1, x=0.2, difficulty 0.5
            // gives 0.6 seconds.
            float segEntreSpawns = Mathf.Lerp(segEntreSpawnsMinMax.y, segEntreSpawnsMinMax.x, dificultad.porcentajeDificultad());
            sigSpawn = Time.time + segEntreSpawns;
            float spawnAng = Random.Range(-spawnAngMax, spawnAngMax);
            float spawnTamaño = Random.Range(spawnTminMax.x, spawnTminMax.y);
            // Adding half the size places the projectile fully above the visible area.
            Vector2 spawnPosicion = new Vector2(Random.Range(-mitadTpantalla.x, mitadTpantalla.x), mitadTpantalla.y + spawnTamaño/2);

            GameObject proyectilNuevo = Instantiate(proyectilesPreFab, spawnPosicion, Quaternion.Euler(Vector3.forward * spawnAng));
            // The prefab's own scale is replaced by a uniform random size.
            proyectilNuevo.transform.localScale = Vector2.one * spawnTamaño;
        }
    }
}
