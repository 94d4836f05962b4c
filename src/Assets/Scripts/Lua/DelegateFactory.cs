/*
 * Turns a Lua function into a C# delegate of any requested type. For each delegate type it
 * compiles and caches, once, a factory that takes a LuaCall and returns a delegate whose body
 * boxes its arguments and calls LuaCall.Invoke. Invoke prepends the optional self table, calls the
 * Lua function and converts its first result to the delegate's return type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

/// <summary>
/// 由 Lua 函数生成 C# 委托（ToLua 在项目里生成的代码）：委托的参数按顺序传给 Lua 函数，第一个返回值转成委托的返回类型
/// </summary>
public static class DelegateFactory
{
    /// <summary>
    /// 每种委托类型编译一次的构造器
    /// </summary>
    static Dictionary<Type, Func<LuaCall, Delegate>> factories = new Dictionary<Type, Func<LuaCall, Delegate>>();

    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    /// <summary>
    /// self 不为 null 时作为 Lua 函数的第一个参数
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        Func<LuaCall, Delegate> factory;
        if (!factories.TryGetValue(t, out factory))
        {
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterExpression target = Expression.Parameter(typeof(LuaCall), "target");
            // One lambda parameter per Invoke parameter, with the same types and names, so the
            // lambda matches the delegate signature exactly.
            ParameterExpression[] args = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Call(target, typeof(LuaCall).GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            // LuaCall.Invoke returns object, so a non-void delegate needs a cast (an unbox for
            // value types) back to its own return type.
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(body, invoke.ReturnType);
            LambdaExpression inner = Expression.Lambda(t, body, args);
            factory = Expression.Lambda<Func<LuaCall, Delegate>>(inner, target).Compile();
            factories[t] = factory;
        }
        return factory(new LuaCall(func, self));
    }

    /// <summary>
    /// 委托背后的 Lua 函数（与 self）
    /// </summary>
    class LuaCall
    {
        LuaFunction func;
        LuaTable self;

        public LuaCall(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public object Invoke(object[] args, Type returnType)
        {
            if (self != null)
                args = new object[] { self }.Concat(args).ToArray();
            object[] results = func.LazyCall(args);
            // Only the first Lua result is used; no results counts as null.
            object r = results.Length > 0 ? results[0] : null;
            if (returnType == typeof(void) || returnType.IsInstanceOfType(r))
                return r;
            // A nil result becomes the default value: 0, false or a zeroed struct for value types,
            // null otherwise. A non-null value of the wrong type goes through Convert.ChangeType,
            // for example a double to an int.
            if (r == null)
                return returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
            return Convert.ChangeType(r, returnType);
        }
    }
}
