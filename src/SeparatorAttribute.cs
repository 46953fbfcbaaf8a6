/*
 * Property attribute that carries an optional title; the parameterless form leaves it empty.
 */
using UnityEngine;

public class SeparatorAttribute : PropertyAttribute
{
    public readonly string title;

    public SeparatorAttribute()
    {
        title = string.Empty;
    }

    public SeparatorAttribute(string _title)
    {
        title = _title;
    }
}
