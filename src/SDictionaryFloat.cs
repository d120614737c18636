/*
 * Closes SDictionary over string keys and float values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryFloat : SDictionary<string, float> {}
