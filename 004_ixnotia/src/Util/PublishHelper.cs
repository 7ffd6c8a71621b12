/*
 * Loads the assembly at path and reports a debug build: true only when its DebuggableAttribute
 * disables the JIT optimizer.
 */
using System;
using System.Diagnostics;
using System.Media;
using System.Reflection;

namespace ixnotia.Util
{
    public class PublishHelper
    {
        public static bool IsDebugDll(string path)
        {
            var attr = (DebuggableAttribute)Attribute.GetCustomAttribute(Assembly.LoadFrom(path), typeof(DebuggableAttribute));
            return attr != null && attr.IsJITOptimizerDisabled;
        }
    }
}
