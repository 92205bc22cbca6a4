// Stand-in for the Unity engine: what src/ and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static readonly Vector2 right = new(1, 0), one = new(1, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 down = new(0, -1, 0), forward = new(0, 0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record struct Quaternion(float gradosZ)
{
    public static Quaternion Euler(Vector3 euler) => new(euler.z);
}

public static class Mathf
{
    public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    public static int RoundToInt(float f) => (int)Math.Round(f);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time
{
    public static float time, deltaTime, timeSinceLevelLoad;
}

public enum KeyCode { Space }

public static class Input
{
    public static float horizontal;
    public static KeyCode? teclaPulsada;
    /// <summary>
    /// Any axis name gives the same value; Unity throws for an axis not set up.
    /// </summary>
    public static float GetAxisRaw(string axisName) => horizontal;
    public static bool GetKeyDown(KeyCode key) => teclaPulsada == key;
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy is always active, unlike Unity, where a clone of an inactive object stays
        // inactive.
        GameObject copia = new() { tag = original.tag };
        copia.transform = new() { position = position, rotation = rotation, localScale = original.transform.localScale };
        copia.componentes.AddRange(original.componentes.Select(c => (Component)c.MemberwiseClone()));
        copia.componentes.ForEach(c => c.gameObject = copia);
        return copia;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Escena.objetos.Remove(obj);
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() =>
        Escena.objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).OfType<T>().ToArray();
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> componentes = new();
    public GameObject() => Escena.objetos.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        T c = new() { gameObject = this };
        componentes.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Quaternion rotation;
    public void Translate(Vector3 d)
    {
        (double sin, double cos) = Math.SinCos(rotation.gradosZ * Math.PI / 180);
        position.x += (float)(d.x * cos - d.y * sin);
        position.y += (float)(d.x * sin + d.y * cos);
    }
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }

public class Camera : Component
{
    public float aspect, orthographicSize;
    /// <summary>
    /// First active camera, any tag; Unity's Camera.main needs the MainCamera tag.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
}

public static class Escena
{
    internal static List<GameObject> objetos = new();
    public static Action[] constructores;
    static HashSet<MonoBehaviour> iniciados = new();

    public static void Fotograma(float segundos)
    {
        Time.time += segundos;
        Time.timeSinceLevelLoad += segundos;
        Time.deltaTime = segundos;
        // Taken first: what this frame instantiates starts next.
        MonoBehaviour[] comportamientos = Object.FindObjectsOfType<MonoBehaviour>();
        Llamar(comportamientos.Where(iniciados.Add), "Start");
        Llamar(comportamientos, "Update");
        Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
        foreach ((Collider2D a, Collider2D b) in
            from a in colliders from b in colliders where a != b && Tocan(a.transform, b.transform) select (a, b))
        {
            // Sent every frame the pair overlaps, unlike Unity, which sends OnTriggerEnter2D only
            // when contact begins.
            Llamar(a.gameObject.componentes.OfType<MonoBehaviour>(), "OnTriggerEnter2D", b);
        }
        Input.teclaPulsada = null;
    }

    static bool Tocan(Transform a, Transform b) =>
        Math.Abs(a.position.x - b.position.x) * 2 < a.localScale.x + b.localScale.x &&
        Math.Abs(a.position.y - b.position.y) * 2 < a.localScale.y + b.localScale.y;

    static void Llamar(IEnumerable<MonoBehaviour> comportamientos, string metodo, params object[] args) =>
        comportamientos.ToList().ForEach(b => b.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args));
}
