/*
 * Marks a class, once and not inherited by subclasses, with an integer execution index that the
 * constructor stores.
 */
using System;

[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
public class ScriptExecutionAttribute : Attribute
{
    public readonly int executionIndex = 0;
    
    public ScriptExecutionAttribute(int index)
    {
        this.executionIndex = index;
    }
}
