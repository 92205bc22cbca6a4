/*
 * Difficulty grows linearly from 0 at level load to 1 after 60 seconds, then stays at 1.
 */
using UnityEngine;

public static class dificultad
{
    static float segEntreMaxdificultad = 60;

    public static float porcentajeDificultad()
    {
        return Mathf.Clamp01(Time.timeSinceLevelLoad / segEntreMaxdificultad);
    }
}
