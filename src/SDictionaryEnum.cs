/*
 * Closes SDictionary over string keys and System.Enum values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryEnum : SDictionary<string, Enum> {}
