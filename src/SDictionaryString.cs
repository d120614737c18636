/*
 * Closes SDictionary over string keys and string values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryString : SDictionary<string, string> {}
