/*
 * Property attribute for fields only. It holds a method name and a button width, which starts from
 * the shared static default of 150 when the attribute is created.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{
    public static float kDefaultButtonWidth = 150;

    public readonly string MethodName;

    private float _buttonWidth = kDefaultButtonWidth;
    
    public InspectorButtonAttribute(string MethodName)
    {
        this.MethodName = MethodName;
    }

    public float ButtonWidth
    {
        get { return _buttonWidth; }
        set { _buttonWidth = value; }
    }
}
