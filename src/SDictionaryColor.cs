/*
 * Closes SDictionary over string keys and Color values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryColor : SDictionary<string, Color> {}
