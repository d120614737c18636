/*
 * Closes SDictionary over string keys and bool values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryBool : SDictionary<string, bool> {}
