using System;
using UnityEngine;

namespace UnityDLL.GameLogic.Common
{
    /// <summary>
    /// 捕鱼的工具方法
    /// </summary>
    public static class ByUtil
    {
        /// <summary>
        /// 物体自身或其下（激活的，深度优先）第一个类型名为 typeName 的组件（基类的名字也算），没有时为 null
        /// </summary>
        public static Component GetComponentInChildren(Transform root, string typeName)
        {
            foreach (Component c in root.GetComponentsInChildren<Component>())
            {
                if (IsType(c, typeName))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// 组件的类型或它的某个基类名为 typeName
        /// </summary>
        internal static bool IsType(Component c, string typeName)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                if (t.Name == typeName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
