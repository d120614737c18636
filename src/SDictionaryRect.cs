/*
 * Closes SDictionary over string keys and Rect values as a non-generic serializable class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SDictionaryRect : SDictionary<string, Rect> {}
