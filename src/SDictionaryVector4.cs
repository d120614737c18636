/*
 * Closes SDictionary over string keys and Vector4 values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryVector4 : SDictionary<string, Vector4> {}
