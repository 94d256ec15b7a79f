/*
 * Attribute whose constructor takes a Type and keeps nothing of it.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
  public MonoPInvokeCallbackAttribute(Type type)
  {
  }
}
