/*
 * Serializable data holding five tuning values with defaults, with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class SurtunmeCurve
{
    public float Tutunma = 0.01f;
    public float TutunmaVal = 11f;
    public float Kayma = 0.02f;
    public float KaymaVal = 10f;
    public float Israr = 0.01f;
}
