// Stand-in for Unity's Android bridge: the Java SDK is not here, so each Java call is printed with
// its class, method and arguments.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("Java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (ReturnType)(object)new AndroidJavaObject(className);
        }
    }
}
