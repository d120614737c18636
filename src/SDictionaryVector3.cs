/*
 * Closes SDictionary over string keys and Vector3 values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryVector3 : SDictionary<string, Vector3> {}
