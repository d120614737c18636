/*
 * Closes SDictionary over string keys and Quaternion values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryQuaternion : SDictionary<string, Quaternion> {}
