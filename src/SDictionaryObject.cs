/*
 * Closes SDictionary over string keys and UnityEngine.Object values as a non-generic serializable
 * class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryObject : SDictionary<string, UnityEngine.Object> {}
