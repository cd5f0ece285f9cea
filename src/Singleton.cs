/*
 * Provides lazily created singletons. Singleton builds T with its parameterless constructor, and
 * MonoSingleton adds T as a component to a new GameObject named after T's type name. Each closed
 * generic type keeps its own static instance, made on the first read of Instance and returned on
 * every later read.
 */
using UnityEngine;

namespace Valvania.Utility
{
    /// <summary>
    /// 单例，首次使用时创建
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }

    /// <summary>
    /// Mono单例，首次使用时挂在以类名命名的新GameObject上，原生代码按此名称调用
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }
    }
}
