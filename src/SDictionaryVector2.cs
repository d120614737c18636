/*
 * Closes SDictionary over string keys and Vector2 values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryVector2 : SDictionary<string, Vector2> {}
