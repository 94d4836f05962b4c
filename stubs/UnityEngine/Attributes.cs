// 替身：UnityEngine 的特性 RequireComponent、HideInInspector 与 UnityEngine.Serialization.FormerlySerializedAs
using System;

namespace UnityEngine
{
    /// <summary>AddComponent 时先补上所需的组件</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type m_type;

        public RequireComponent(Type requiredComponent)
        {
            m_type = requiredComponent;
        }
    }

    /// <summary>只影响编辑器，这里什么也不做</summary>
    public sealed class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        /// <summary>
        /// The old name is dropped here; Unity keeps it as oldName.
        /// </summary>
        public FormerlySerializedAsAttribute(string oldName)
        {
        }
    }
}
