/*
 * Serializable struct holding one field of each of several Unity inspector types, plus an int
 * array.
 */
using System;
using UnityEngine;

[Serializable]
public struct ExampleStruct
{

    public int valueInt;
    /// <summary>
    /// The inspector limits valueFloat to 0 through 1.
    /// </summary>
    [Range(0f, 1f)]
    public float valueFloat;
    public string valueString;
    public GameObject valueGameObject;
    public Vector3 valueVectr;
    public Quaternion valueQuaternion;
    public Rect valueRect;
    public AnimationCurve valueCurve;

    public int[] valueIntArray;
}
