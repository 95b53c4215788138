/*
 * Turns Lua functions into typed .NET delegates, so engine, UI, tween, web-view and purchase
 * callbacks can run Lua code. Each factory method takes a LuaFunction, a LuaTable and a flag. A
 * null function yields a delegate that does nothing or returns a default value. Otherwise the
 * factory builds the matching nested wrapper, binds its Call or CallWithSelf method (chosen by the
 * flag) to the requested delegate type, and records the bound method on the wrapper. Wrappers
 * forward the delegate's arguments to the Lua function, putting the table first for CallWithSelf,
 * and return Invoke's result when the delegate has a return type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

public static partial class DelegateFactory
{
	/// <summary>
	/// Shape shared by every factory below: the Lua function to wrap, the table to pass as the
	/// first Lua argument, and a flag that alone decides whether that table is passed. The return
	/// type is the base Delegate, so one signature covers every concrete delegate type built here,
	/// and a factory method group can be stored as a DelegateValue.
	/// </summary>
	public delegate Delegate DelegateValue(LuaFunction func, LuaTable self, bool flag);
	/// <summary>
	/// Keyed by delegate Type, so it holds at most one factory per type. Setting an existing key
	/// through the indexer replaces the earlier factory, while Dictionary.Add with that key throws.
	/// As a public static field, the same dictionary is seen by the whole process.
	/// </summary>
	public static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

	/// <summary>
	/// Builds an Action&lt;string&gt; that runs a Lua function. Example: with function f, table t
	/// and flag true, invoking the result with "ok" runs f with (t, "ok"). With flag false it runs
	/// f with ("ok") alone, and t is never handed to the wrapper.
	/// </summary>
	public static Delegate System_Action_string(LuaFunction func, LuaTable self, bool flag)
	{
		// A null function still yields a callable delegate, so callers need no null check before
		// invoking the result. The parameterless anonymous-method form converts to any delegate
		// parameter list without out parameters, so here it accepts one string and ignores it.
		if (func == null) return new Action<string>(delegate { });
		// The two-argument constructor keeps the table for CallWithSelf. With flag false the table
		// is dropped even when it is non-null. With flag true a null table is still passed on as
		// the first argument of every call.
		var target = flag ? new System_Action_string_Event(func, self) : new System_Action_string_Event(func);
		// Binding the method group to the declared type Action<string> makes the compiler check
		// that Call and CallWithSelf each take exactly one string and return nothing. The
		// resulting delegate's Target is the wrapper, which in turn holds the Lua function.
		Action<string> d = flag ? target.CallWithSelf : target.Call;
		// Stores the MethodInfo of whichever wrapper method was bound, Call or CallWithSelf, on
		// the wrapper itself. This must happen after the bind, since d.Method only exists once d
		// does. Every factory in this class sets it the same way before returning.
		target.method = d.Method;
		// Returned as the base Delegate type, so code that wants to call it with a typed string
		// argument casts it back to Action<string> first.
		return d;
	}
	/// <summary>
	/// Action&lt;GameObject&gt; factory. The null fallback accepts a GameObject and does nothing
	/// with it. With a function, the GameObject reference is forwarded as given, including null.
	/// </summary>
	public static Delegate System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<GameObject>(delegate { });
		var target = flag ? new System_Action_UnityEngine_GameObject_Event(func, self) : new System_Action_UnityEngine_GameObject_Event(func);
		Action<GameObject> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;Transform, object, bool&gt; factory. With flag true the Lua function receives four
	/// arguments in this order: the table, the Transform, the object and the bool, for example (t,
	/// tr, data, true).
	/// </summary>
	public static Delegate System_Action_UnityEngine_Transform_object_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<Transform, object, bool>(delegate { });
		var target = flag ? new System_Action_UnityEngine_Transform_object_bool_Event(func, self) : new System_Action_UnityEngine_Transform_object_bool_Event(func);
		Action<Transform, object, bool> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Differs from the factory above only in its last parameter, an int instead of a bool. For
	/// that reason its wrapper is a separate class whose Call ends in an int.
	/// </summary>
	public static Delegate System_Action_UnityEngine_Transform_object_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<Transform, object, int>(delegate { });
		var target = flag ? new System_Action_UnityEngine_Transform_object_int_Event(func, self) : new System_Action_UnityEngine_Transform_object_int_Event(func);
		Action<Transform, object, int> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;bool&gt; factory. The null fallback discards the bool, so invoking it with either
	/// true or false has no effect and raises nothing.
	/// </summary>
	public static Delegate System_Action_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<bool>(delegate { });
		var target = flag ? new System_Action_bool_Event(func, self) : new System_Action_bool_Event(func);
		Action<bool> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Builds a Callback&lt;Texture&gt;. Binding the wrapper's Call(Texture) to it fixes that this
	/// delegate takes one Texture and returns nothing; the null fallback takes the Texture and
	/// ignores it.
	/// </summary>
	public static Delegate Callback_UnityEngine_Texture(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback<Texture>(delegate { });
		var target = flag ? new Callback_UnityEngine_Texture_Event(func, self) : new Callback_UnityEngine_Texture_Event(func);
		Callback<Texture> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;object&gt; factory. Any .NET value may arrive as the argument, and the wrapper
	/// forwards it, typed as object, to the Lua function.
	/// </summary>
	public static Delegate System_Action_object(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<object>(delegate { });
		var target = flag ? new System_Action_object_Event(func, self) : new System_Action_object_Event(func);
		Action<object> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;object, Transform&gt;: object first, Transform second, the reverse of the
	/// Transform-first factories above. A Lua handler receives them in this order, after the table
	/// when flag is true.
	/// </summary>
	public static Delegate System_Action_object_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<object, Transform>(delegate { });
		var target = flag ? new System_Action_object_UnityEngine_Transform_Event(func, self) : new System_Action_object_UnityEngine_Transform_Event(func);
		Action<object, Transform> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Builds the non-generic Callback, which takes no arguments. With flag true the Lua function
	/// is called with the table as its only argument; with flag false it is called with none.
	/// </summary>
	public static Delegate Callback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback(delegate { });
		var target = flag ? new Callback_Event(func, self) : new Callback_Event(func);
		Callback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;string, Transform&gt; factory. With flag true, invoking the result as d("name",
	/// tr) runs the Lua function with (t, "name", tr).
	/// </summary>
	public static Delegate System_Action_string_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<string, Transform>(delegate { });
		var target = flag ? new System_Action_string_UnityEngine_Transform_Event(func, self) : new System_Action_string_UnityEngine_Transform_Event(func);
		Action<string, Transform> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Adds a trailing bool to the string-and-Transform shape. The null fallback ignores all three
	/// values.
	/// </summary>
	public static Delegate System_Action_string_UnityEngine_Transform_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<string, Transform, bool>(delegate { });
		var target = flag ? new System_Action_string_UnityEngine_Transform_bool_Event(func, self) : new System_Action_string_UnityEngine_Transform_bool_Event(func);
		Action<string, Transform, bool> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;string, string, string&gt; factory. The three strings keep their order, so with
	/// flag true the Lua function gets four arguments, the table first.
	/// </summary>
	public static Delegate System_Action_string_string_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<string, string, string>(delegate { });
		var target = flag ? new System_Action_string_string_string_Event(func, self) : new System_Action_string_string_string_Event(func);
		Action<string, string, string> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Action&lt;Transform, int&gt; factory. A null function gives a delegate that ignores both the
	/// Transform and the int.
	/// </summary>
	public static Delegate System_Action_UnityEngine_Transform_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Action<Transform, int>(delegate { });
		var target = flag ? new System_Action_UnityEngine_Transform_int_Event(func, self) : new System_Action_UnityEngine_Transform_int_Event(func);
		Action<Transform, int> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.OnScreenResize binds to the wrapper's parameterless Call, so this delegate takes
	/// no arguments. The Lua handler gets no size values through it.
	/// </summary>
	public static Delegate SceneCamera_OnScreenResize(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.OnScreenResize(delegate { });
		var target = flag ? new SceneCamera_OnScreenResize_Event(func, self) : new SceneCamera_OnScreenResize_Event(func);
		SceneCamera.OnScreenResize d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.VoidDelegate binds to a Call(GameObject), so it carries one GameObject. The Lua
	/// function receives that object, after the table when flag is true.
	/// </summary>
	public static Delegate SceneCamera_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.VoidDelegate(delegate { });
		var target = flag ? new SceneCamera_VoidDelegate_Event(func, self) : new SceneCamera_VoidDelegate_Event(func);
		SceneCamera.VoidDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.BoolDelegate carries a GameObject and then a bool. The fallback drops both.
	/// </summary>
	public static Delegate SceneCamera_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.BoolDelegate(delegate { });
		var target = flag ? new SceneCamera_BoolDelegate_Event(func, self) : new SceneCamera_BoolDelegate_Event(func);
		SceneCamera.BoolDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.FloatDelegate carries a GameObject and a float. Example: with flag false, d(go,
	/// 0.5f) runs the Lua function with (go, 0.5f).
	/// </summary>
	public static Delegate SceneCamera_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.FloatDelegate(delegate { });
		var target = flag ? new SceneCamera_FloatDelegate_Event(func, self) : new SceneCamera_FloatDelegate_Event(func);
		SceneCamera.FloatDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.VectorDelegate carries a GameObject and a Vector2. The Vector2 is passed as that
	/// struct type.
	/// </summary>
	public static Delegate SceneCamera_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.VectorDelegate(delegate { });
		var target = flag ? new SceneCamera_VectorDelegate_Event(func, self) : new SceneCamera_VectorDelegate_Event(func);
		SceneCamera.VectorDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.ObjectDelegate carries two GameObjects, forwarded in the order the caller gives
	/// them.
	/// </summary>
	public static Delegate SceneCamera_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.ObjectDelegate(delegate { });
		var target = flag ? new SceneCamera_ObjectDelegate_Event(func, self) : new SceneCamera_ObjectDelegate_Event(func);
		SceneCamera.ObjectDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.KeyCodeDelegate carries a GameObject and a KeyCode. The enum value is forwarded
	/// as a KeyCode and is not converted to a string or number here.
	/// </summary>
	public static Delegate SceneCamera_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.KeyCodeDelegate(delegate { });
		var target = flag ? new SceneCamera_KeyCodeDelegate_Event(func, self) : new SceneCamera_KeyCodeDelegate_Event(func);
		SceneCamera.KeyCodeDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SceneCamera.MoveDelegate carries only a Vector2, unlike the GameObject-first SceneCamera
	/// delegates above.
	/// </summary>
	public static Delegate SceneCamera_MoveDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SceneCamera.MoveDelegate(delegate { });
		var target = flag ? new SceneCamera_MoveDelegate_Event(func, self) : new SceneCamera_MoveDelegate_Event(func);
		SceneCamera.MoveDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.GetKeyStateFunc takes a KeyCode and returns bool. The null fallback returns false
	/// for every key, so without a Lua function no key ever reports that state.
	/// </summary>
	public static Delegate UICamera_GetKeyStateFunc(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.GetKeyStateFunc(delegate { return default(bool); });
		var target = flag ? new UICamera_GetKeyStateFunc_Event(func, self) : new UICamera_GetKeyStateFunc_Event(func);
		UICamera.GetKeyStateFunc d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.GetAxisFunc takes a string and returns float. The null fallback returns 0f for
	/// every string, so without a Lua function every axis reads as zero.
	/// </summary>
	public static Delegate UICamera_GetAxisFunc(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.GetAxisFunc(delegate { return default(float); });
		var target = flag ? new UICamera_GetAxisFunc_Event(func, self) : new UICamera_GetAxisFunc_Event(func);
		UICamera.GetAxisFunc d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.OnScreenResize also takes no arguments, like the SceneCamera one, but the two need
	/// separate factories. The delegate types are distinct, and a method group is bound to one
	/// specific type.
	/// </summary>
	public static Delegate UICamera_OnScreenResize(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.OnScreenResize(delegate { });
		var target = flag ? new UICamera_OnScreenResize_Event(func, self) : new UICamera_OnScreenResize_Event(func);
		UICamera.OnScreenResize d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.OnCustomInput takes no arguments and returns nothing. The fallback is an empty
	/// call.
	/// </summary>
	public static Delegate UICamera_OnCustomInput(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.OnCustomInput(delegate { });
		var target = flag ? new UICamera_OnCustomInput_Event(func, self) : new UICamera_OnCustomInput_Event(func);
		UICamera.OnCustomInput d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.VoidDelegate carries one GameObject, the same parameter list as
	/// SceneCamera.VoidDelegate but a different type.
	/// </summary>
	public static Delegate UICamera_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.VoidDelegate(delegate { });
		var target = flag ? new UICamera_VoidDelegate_Event(func, self) : new UICamera_VoidDelegate_Event(func);
		UICamera.VoidDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.BoolDelegate carries a GameObject and a bool.
	/// </summary>
	public static Delegate UICamera_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.BoolDelegate(delegate { });
		var target = flag ? new UICamera_BoolDelegate_Event(func, self) : new UICamera_BoolDelegate_Event(func);
		UICamera.BoolDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.FloatDelegate carries a GameObject and a float.
	/// </summary>
	public static Delegate UICamera_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.FloatDelegate(delegate { });
		var target = flag ? new UICamera_FloatDelegate_Event(func, self) : new UICamera_FloatDelegate_Event(func);
		UICamera.FloatDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.VectorDelegate carries a GameObject and a Vector2.
	/// </summary>
	public static Delegate UICamera_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.VectorDelegate(delegate { });
		var target = flag ? new UICamera_VectorDelegate_Event(func, self) : new UICamera_VectorDelegate_Event(func);
		UICamera.VectorDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.ObjectDelegate carries two GameObjects, in the order given.
	/// </summary>
	public static Delegate UICamera_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.ObjectDelegate(delegate { });
		var target = flag ? new UICamera_ObjectDelegate_Event(func, self) : new UICamera_ObjectDelegate_Event(func);
		UICamera.ObjectDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.KeyCodeDelegate carries a GameObject and a KeyCode.
	/// </summary>
	public static Delegate UICamera_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.KeyCodeDelegate(delegate { });
		var target = flag ? new UICamera_KeyCodeDelegate_Event(func, self) : new UICamera_KeyCodeDelegate_Event(func);
		UICamera.KeyCodeDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.MoveDelegate carries a single Vector2.
	/// </summary>
	public static Delegate UICamera_MoveDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.MoveDelegate(delegate { });
		var target = flag ? new UICamera_MoveDelegate_Event(func, self) : new UICamera_MoveDelegate_Event(func);
		UICamera.MoveDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.GetTouchCountCallback takes nothing and returns int. The fallback returns 0, so a
	/// missing handler reports a count of zero.
	/// </summary>
	public static Delegate UICamera_GetTouchCountCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.GetTouchCountCallback(delegate { return default(int); });
		var target = flag ? new UICamera_GetTouchCountCallback_Event(func, self) : new UICamera_GetTouchCountCallback_Event(func);
		UICamera.GetTouchCountCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UICamera.GetTouchCallback takes an int and returns a Touch. The fallback returns
	/// default(Touch), a struct with every field zero, whatever index is asked for.
	/// </summary>
	public static Delegate UICamera_GetTouchCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UICamera.GetTouchCallback(delegate { return default(Touch); });
		var target = flag ? new UICamera_GetTouchCallback_Event(func, self) : new UICamera_GetTouchCallback_Event(func);
		UICamera.GetTouchCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// BinDatabase.SetGameTimeDelegate takes a long. The wrapper forwards the full 64-bit value to
	/// the Lua function.
	/// </summary>
	public static Delegate BinDatabase_SetGameTimeDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new BinDatabase.SetGameTimeDelegate(delegate { });
		var target = flag ? new BinDatabase_SetGameTimeDelegate_Event(func, self) : new BinDatabase_SetGameTimeDelegate_Event(func);
		BinDatabase.SetGameTimeDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Callback&lt;string, long&gt; carries a string and then a long. The fallback ignores both.
	/// </summary>
	public static Delegate Callback_string_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback<string, long>(delegate { });
		var target = flag ? new Callback_string_long_Event(func, self) : new Callback_string_long_Event(func);
		Callback<string, long> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Callback&lt;NetReq&gt; carries one NetReq reference, forwarded as is.
	/// </summary>
	public static Delegate Callback_NetReq(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback<NetReq>(delegate { });
		var target = flag ? new Callback_NetReq_Event(func, self) : new Callback_NetReq_Event(func);
		Callback<NetReq> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Callback&lt;int&gt; is a different delegate type from Action&lt;int&gt;, so it has its own
	/// factory and its own wrapper even though the parameter list is the same.
	/// </summary>
	public static Delegate Callback_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback<int>(delegate { });
		var target = flag ? new Callback_int_Event(func, self) : new Callback_int_Event(func);
		Callback<int> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Callback&lt;int, Pomelo.DotNetClient.Package&gt; carries an int and a Package object from
	/// the Pomelo .NET client library.
	/// </summary>
	public static Delegate Callback_int_Pomelo_DotNetClient_Package(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Callback<int, Pomelo.DotNetClient.Package>(delegate { });
		var target = flag ? new Callback_int_Pomelo_DotNetClient_Package_Event(func, self) : new Callback_int_Pomelo_DotNetClient_Package_Event(func);
		Callback<int, Pomelo.DotNetClient.Package> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// SpringPosition.OnFinished takes no arguments. With flag true the table is the only value the
	/// Lua function receives.
	/// </summary>
	public static Delegate SpringPosition_OnFinished(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new SpringPosition.OnFinished(delegate { });
		var target = flag ? new SpringPosition_OnFinished_Event(func, self) : new SpringPosition_OnFinished_Event(func);
		SpringPosition.OnFinished d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// IapUtil.IapPurchaseCallBack carries a bool and then a string.
	/// </summary>
	public static Delegate IapUtil_IapPurchaseCallBack(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new IapUtil.IapPurchaseCallBack(delegate { });
		var target = flag ? new IapUtil_IapPurchaseCallBack_Event(func, self) : new IapUtil_IapPurchaseCallBack_Event(func);
		IapUtil.IapPurchaseCallBack d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// IapUtil.IapStringCallBack carries one string.
	/// </summary>
	public static Delegate IapUtil_IapStringCallBack(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new IapUtil.IapStringCallBack(delegate { });
		var target = flag ? new IapUtil_IapStringCallBack_Event(func, self) : new IapUtil_IapStringCallBack_Event(func);
		IapUtil.IapStringCallBack d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// IapUtil.IapReceivedEventCallBack also carries one string. It is a distinct delegate type
	/// from IapStringCallBack, so it gets a separate factory and wrapper.
	/// </summary>
	public static Delegate IapUtil_IapReceivedEventCallBack(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new IapUtil.IapReceivedEventCallBack(delegate { });
		var target = flag ? new IapUtil_IapReceivedEventCallBack_Event(func, self) : new IapUtil_IapReceivedEventCallBack_Event(func);
		IapUtil.IapReceivedEventCallBack d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.LoadCompleteDelegate carries the web view, a bool and a string. With flag true
	/// the Lua function gets four arguments, the table first.
	/// </summary>
	public static Delegate UniWebView_LoadCompleteDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.LoadCompleteDelegate(delegate { });
		var target = flag ? new UniWebView_LoadCompleteDelegate_Event(func, self) : new UniWebView_LoadCompleteDelegate_Event(func);
		UniWebView.LoadCompleteDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.LoadBeginDelegate carries the web view and a string.
	/// </summary>
	public static Delegate UniWebView_LoadBeginDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.LoadBeginDelegate(delegate { });
		var target = flag ? new UniWebView_LoadBeginDelegate_Event(func, self) : new UniWebView_LoadBeginDelegate_Event(func);
		UniWebView.LoadBeginDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.ReceivedMessageDelegate carries the web view and a string.
	/// </summary>
	public static Delegate UniWebView_ReceivedMessageDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.ReceivedMessageDelegate(delegate { });
		var target = flag ? new UniWebView_ReceivedMessageDelegate_Event(func, self) : new UniWebView_ReceivedMessageDelegate_Event(func);
		UniWebView.ReceivedMessageDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.EvalJavaScriptFinishedDelegate carries the web view and a string. Its parameter
	/// list is the same as the two above, but the type differs.
	/// </summary>
	public static Delegate UniWebView_EvalJavaScriptFinishedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.EvalJavaScriptFinishedDelegate(delegate { });
		var target = flag ? new UniWebView_EvalJavaScriptFinishedDelegate_Event(func, self) : new UniWebView_EvalJavaScriptFinishedDelegate_Event(func);
		UniWebView.EvalJavaScriptFinishedDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.WebViewShouldCloseDelegate returns bool. The fallback returns false for every web
	/// view. With a Lua function, the answer is whatever Invoke&lt;bool&gt; gives back from it.
	/// </summary>
	public static Delegate UniWebView_WebViewShouldCloseDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.WebViewShouldCloseDelegate(delegate { return default(bool); });
		var target = flag ? new UniWebView_WebViewShouldCloseDelegate_Event(func, self) : new UniWebView_WebViewShouldCloseDelegate_Event(func);
		UniWebView.WebViewShouldCloseDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.ReceivedKeyCodeDelegate carries the web view and an int, not a KeyCode, so the
	/// Lua function gets a plain integer code.
	/// </summary>
	public static Delegate UniWebView_ReceivedKeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.ReceivedKeyCodeDelegate(delegate { });
		var target = flag ? new UniWebView_ReceivedKeyCodeDelegate_Event(func, self) : new UniWebView_ReceivedKeyCodeDelegate_Event(func);
		UniWebView.ReceivedKeyCodeDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UniWebView.InsetsForScreenOreitationDelegate returns a RectOffset. RectOffset is a class, so
	/// the fallback's default is null, and code reading the result of a null-function delegate gets
	/// null rather than zero insets.
	/// </summary>
	public static Delegate UniWebView_InsetsForScreenOreitationDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UniWebView.InsetsForScreenOreitationDelegate(delegate { return default(RectOffset); });
		var target = flag ? new UniWebView_InsetsForScreenOreitationDelegate_Event(func, self) : new UniWebView_InsetsForScreenOreitationDelegate_Event(func);
		UniWebView.InsetsForScreenOreitationDelegate d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UIWidget.OnDimensionsChanged takes no arguments.
	/// </summary>
	public static Delegate UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UIWidget.OnDimensionsChanged(delegate { });
		var target = flag ? new UIWidget_OnDimensionsChanged_Event(func, self) : new UIWidget_OnDimensionsChanged_Event(func);
		UIWidget.OnDimensionsChanged d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UIWidget.OnPostFillCallback takes a UIWidget, an int and three lists: Vector3, Vector2 and
	/// Color, in that order. The wrapper passes the list references straight to the Lua function.
	/// </summary>
	public static Delegate UIWidget_OnPostFillCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UIWidget.OnPostFillCallback(delegate { });
		var target = flag ? new UIWidget_OnPostFillCallback_Event(func, self) : new UIWidget_OnPostFillCallback_Event(func);
		UIWidget.OnPostFillCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UIDrawCall.OnRenderCallback carries one Material.
	/// </summary>
	public static Delegate UIDrawCall_OnRenderCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UIDrawCall.OnRenderCallback(delegate { });
		var target = flag ? new UIDrawCall_OnRenderCallback_Event(func, self) : new UIDrawCall_OnRenderCallback_Event(func);
		UIDrawCall.OnRenderCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UIWidget.HitCheck takes a Vector3 and returns bool. The fallback returns false for every
	/// point.
	/// </summary>
	public static Delegate UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UIWidget.HitCheck(delegate { return default(bool); });
		var target = flag ? new UIWidget_HitCheck_Event(func, self) : new UIWidget_HitCheck_Event(func);
		UIWidget.HitCheck d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;float&gt; takes nothing and returns a float; the fallback returns 0f. Getters
	/// and setters follow in pairs for each value type, one factory per type argument, because
	/// DOGetter&lt;T&gt; and DOSetter&lt;T&gt; are generic delegates closed for each type.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<float>(delegate { return default(float); });
		var target = flag ? new DG_Tweening_Core_DOGetter_float_Event(func, self) : new DG_Tweening_Core_DOGetter_float_Event(func);
		DOGetter<float> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;float&gt; takes the new float. The fallback drops it, so a tween writing through
	/// a null-function setter changes nothing.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<float>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_float_Event(func, self) : new DG_Tweening_Core_DOSetter_float_Event(func);
		DOSetter<float> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;int&gt;; the fallback returns 0.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<int>(delegate { return default(int); });
		var target = flag ? new DG_Tweening_Core_DOGetter_int_Event(func, self) : new DG_Tweening_Core_DOGetter_int_Event(func);
		DOGetter<int> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;int&gt;; the Lua function receives each int written, after the table when flag
	/// is true.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<int>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_int_Event(func, self) : new DG_Tweening_Core_DOSetter_int_Event(func);
		DOSetter<int> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;uint&gt;; the fallback returns 0u.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<uint>(delegate { return default(uint); });
		var target = flag ? new DG_Tweening_Core_DOGetter_uint_Event(func, self) : new DG_Tweening_Core_DOGetter_uint_Event(func);
		DOGetter<uint> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;uint&gt;; each uint written is forwarded unchanged in type.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<uint>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_uint_Event(func, self) : new DG_Tweening_Core_DOSetter_uint_Event(func);
		DOSetter<uint> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;long&gt;; the fallback returns 0L.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<long>(delegate { return default(long); });
		var target = flag ? new DG_Tweening_Core_DOGetter_long_Event(func, self) : new DG_Tweening_Core_DOGetter_long_Event(func);
		DOGetter<long> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;long&gt;; the fallback ignores the value.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<long>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_long_Event(func, self) : new DG_Tweening_Core_DOSetter_long_Event(func);
		DOSetter<long> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;ulong&gt;; the fallback returns 0UL.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<ulong>(delegate { return default(ulong); });
		var target = flag ? new DG_Tweening_Core_DOGetter_ulong_Event(func, self) : new DG_Tweening_Core_DOGetter_ulong_Event(func);
		DOGetter<ulong> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;ulong&gt;; each ulong written goes to the Lua function.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<ulong>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_ulong_Event(func, self) : new DG_Tweening_Core_DOSetter_ulong_Event(func);
		DOSetter<ulong> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;string&gt;. String is a reference type, so the fallback returns null, not an
	/// empty string.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<string>(delegate { return default(string); });
		var target = flag ? new DG_Tweening_Core_DOGetter_string_Event(func, self) : new DG_Tweening_Core_DOGetter_string_Event(func);
		DOGetter<string> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;string&gt;; the fallback ignores each string written.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<string>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_string_Event(func, self) : new DG_Tweening_Core_DOSetter_string_Event(func);
		DOSetter<string> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Vector2&gt;; the fallback returns default(Vector2), that is (0, 0).
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Vector2>(delegate { return default(Vector2); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
		DOGetter<Vector2> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Vector2&gt;; each Vector2 written is forwarded.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Vector2>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
		DOSetter<Vector2> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Vector3&gt;; the fallback returns (0, 0, 0).
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Vector3>(delegate { return default(Vector3); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
		DOGetter<Vector3> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Vector3&gt;; the fallback ignores each Vector3 written.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Vector3>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
		DOSetter<Vector3> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Vector4&gt;; the fallback returns all four components zero.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Vector4>(delegate { return default(Vector4); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
		DOGetter<Vector4> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Vector4&gt;; each Vector4 written is forwarded.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Vector4>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
		DOSetter<Vector4> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Quaternion&gt;; the fallback returns default(Quaternion), whose four components
	/// x, y, z and w are all zero.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Quaternion>(delegate { return default(Quaternion); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
		DOGetter<Quaternion> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Quaternion&gt;; each rotation written is forwarded.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Quaternion>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
		DOSetter<Quaternion> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Color&gt;; the fallback returns default(Color), with r, g, b and a all zero.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Color>(delegate { return default(Color); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
		DOGetter<Color> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Color&gt;; each Color written is forwarded.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Color>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
		DOSetter<Color> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;Rect&gt;; the fallback returns a Rect with position and size all zero.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<Rect>(delegate { return default(Rect); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
		DOGetter<Rect> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;Rect&gt;; each Rect written is forwarded.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<Rect>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
		DOSetter<Rect> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOGetter&lt;RectOffset&gt;. RectOffset is a class, so the fallback returns null.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOGetter<RectOffset>(delegate { return default(RectOffset); });
		var target = flag ? new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self) : new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
		DOGetter<RectOffset> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// DOSetter&lt;RectOffset&gt;; the fallback ignores each RectOffset written.
	/// </summary>
	public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new DOSetter<RectOffset>(delegate { });
		var target = flag ? new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self) : new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
		DOSetter<RectOffset> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Camera.CameraCallback carries one Camera.
	/// </summary>
	public static Delegate UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Camera.CameraCallback(delegate { });
		var target = flag ? new UnityEngine_Camera_CameraCallback_Event(func, self) : new UnityEngine_Camera_CameraCallback_Event(func);
		Camera.CameraCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Application.LowMemoryCallback takes no arguments.
	/// </summary>
	public static Delegate UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Application.LowMemoryCallback(delegate { });
		var target = flag ? new UnityEngine_Application_LowMemoryCallback_Event(func, self) : new UnityEngine_Application_LowMemoryCallback_Event(func);
		Application.LowMemoryCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Application.AdvertisingIdentifierCallback carries a string, a bool and a string, in that
	/// order.
	/// </summary>
	public static Delegate UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Application.AdvertisingIdentifierCallback(delegate { });
		var target = flag ? new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self) : new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
		Application.AdvertisingIdentifierCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Application.LogCallback carries two strings and a LogType. With flag true the Lua function
	/// sees (table, first string, second string, LogType).
	/// </summary>
	public static Delegate UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Application.LogCallback(delegate { });
		var target = flag ? new UnityEngine_Application_LogCallback_Event(func, self) : new UnityEngine_Application_LogCallback_Event(func);
		Application.LogCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// AudioClip.PCMReaderCallback carries a float array. The fallback leaves the array's contents
	/// as they were.
	/// </summary>
	public static Delegate UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new AudioClip.PCMReaderCallback(delegate { });
		var target = flag ? new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self) : new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
		AudioClip.PCMReaderCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// AudioClip.PCMSetPositionCallback carries one int.
	/// </summary>
	public static Delegate UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new AudioClip.PCMSetPositionCallback(delegate { });
		var target = flag ? new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self) : new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
		AudioClip.PCMSetPositionCallback d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// UIGrid.OnReposition takes no arguments.
	/// </summary>
	public static Delegate UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new UIGrid.OnReposition(delegate { });
		var target = flag ? new UIGrid_OnReposition_Event(func, self) : new UIGrid_OnReposition_Event(func);
		UIGrid.OnReposition d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}
	/// <summary>
	/// Comparison&lt;Transform&gt;. The fallback returns 0 for every pair, so a sort using it
	/// treats all Transforms as equal. With a Lua function, the sign of the returned int orders the
	/// pair: negative puts the first before the second.
	/// </summary>
	public static Delegate System_Comparison_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) return new Comparison<Transform>(delegate { return default(int); });
		var target = flag ? new System_Comparison_UnityEngine_Transform_Event(func, self) : new System_Comparison_UnityEngine_Transform_Event(func);
		Comparison<Transform> d = flag ? target.CallWithSelf : target.Call;
		target.method = d.Method;
		return d;
	}

	/// <summary>
	/// Wrapper for a parameterless Action. Every wrapper below has the same shape: two constructors
	/// that pass func, or func and self, to LuaDelegate, and two methods whose parameter lists
	/// match one delegate type exactly. Call forwards the arguments; CallWithSelf forwards self
	/// followed by them.
	/// </summary>
	class System_Action_Event : LuaDelegate
	{
		public System_Action_Event(LuaFunction func) : base(func) { }
		public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// func and self are members inherited from LuaDelegate. Here Call passes no arguments to
		/// the Lua function.
		/// </summary>
		public void Call() { func.Call(); }
		/// <summary>
		/// The table is the sole argument, as in a Lua method call made with the colon syntax.
		/// </summary>
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Same parameterless shape as System_Action_Event, kept as its own type for UnityAction.
	/// </summary>
	class UnityEngine_Events_UnityAction_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Wrapper for a Predicate&lt;int&gt;: one int in, a bool back.
	/// </summary>
	class System_Predicate_int_Event : LuaDelegate
	{
		public System_Predicate_int_Event(LuaFunction func) : base(func) { }
		public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Invoke&lt;bool&gt; returns the Lua function's result as a bool, which becomes the
		/// predicate's answer for param0.
		/// </summary>
		public bool Call(int param0) { return func.Invoke<bool>(param0); }
		public bool CallWithSelf(int param0) { return func.Invoke<bool>(self, param0); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;int&gt;: one int forwarded, nothing returned.
	/// </summary>
	class System_Action_int_Event : LuaDelegate
	{
		public System_Action_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(int param0) { func.Call(param0); }
		public void CallWithSelf(int param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Wrapper for a Comparison&lt;int&gt;: two ints in, an int back.
	/// </summary>
	class System_Comparison_int_Event : LuaDelegate
	{
		public System_Comparison_int_Event(LuaFunction func) : base(func) { }
		public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// The sign of the result orders the pair. Example: for (3, 7), a Lua function returning 3
		/// - 7 = -4 puts 3 before 7.
		/// </summary>
		public int Call(int param0, int param1) { return func.Invoke<int>(param0, param1); }
		public int CallWithSelf(int param0, int param1) { return func.Invoke<int>(self, param0, param1); }
	}
	/// <summary>
	/// Wrapper for a DOTween TweenCallback, which takes no arguments.
	/// </summary>
	class DG_Tweening_TweenCallback_Event : LuaDelegate
	{
		public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;Transform&gt;: one Transform forwarded.
	/// </summary>
	class System_Action_UnityEngine_Transform_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Transform param0) { func.Call(param0); }
		public void CallWithSelf(Transform param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Wrapper for EventDelegate.Callback, parameterless like the Action wrapper.
	/// </summary>
	class EventDelegate_Callback_Event : LuaDelegate
	{
		public EventDelegate_Callback_Event(LuaFunction func) : base(func) { }
		public EventDelegate_Callback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;float&gt;: one float forwarded.
	/// </summary>
	class System_Action_float_Event : LuaDelegate
	{
		public System_Action_float_Event(LuaFunction func) : base(func) { }
		public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(float param0) { func.Call(param0); }
		public void CallWithSelf(float param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;string, string&gt;: both strings forwarded in order.
	/// </summary>
	class System_Action_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(string param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;bool, string&gt;.
	/// </summary>
	class System_Action_bool_string_Event : LuaDelegate
	{
		public System_Action_bool_string_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(bool param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(bool param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;UniWebView&gt;: the web view reference forwarded.
	/// </summary>
	class System_Action_UniWebView_Event : LuaDelegate
	{
		public System_Action_UniWebView_Event(LuaFunction func) : base(func) { }
		public System_Action_UniWebView_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0) { func.Call(param0); }
		public void CallWithSelf(UniWebView param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Wrapper for an Action&lt;string, Hashtable&gt;. The Hashtable object itself is passed as the
	/// second Lua argument.
	/// </summary>
	class System_Action_string_System_Collections_Hashtable_Event : LuaDelegate
	{
		public System_Action_string_System_Collections_Hashtable_Event(LuaFunction func) : base(func) { }
		public System_Action_string_System_Collections_Hashtable_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, Hashtable param1) { func.Call(param0, param1); }
		public void CallWithSelf(string param0, Hashtable param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Bound by the System_Action_string factory. CallWithSelf("ok") becomes func.Call(self, "ok").
	/// </summary>
	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0) { func.Call(param0); }
		public void CallWithSelf(string param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Bound by the Action&lt;GameObject&gt; factory; one GameObject per call.
	/// </summary>
	class System_Action_UnityEngine_GameObject_Event : LuaDelegate
	{
		public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0) { func.Call(param0); }
		public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Three parameters ending in bool. CallWithSelf sends four values, self first.
	/// </summary>
	class System_Action_UnityEngine_Transform_object_bool_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Transform_object_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Transform_object_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Transform param0, object param1, bool param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(Transform param0, object param1, bool param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// Three parameters ending in int; otherwise the same as the bool variant above.
	/// </summary>
	class System_Action_UnityEngine_Transform_object_int_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Transform_object_int_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Transform_object_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Transform param0, object param1, int param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(Transform param0, object param1, int param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// Bound by the Action&lt;bool&gt; factory.
	/// </summary>
	class System_Action_bool_Event : LuaDelegate
	{
		public System_Action_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(bool param0) { func.Call(param0); }
		public void CallWithSelf(bool param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Bound by the Callback&lt;Texture&gt; factory; one Texture per call.
	/// </summary>
	class Callback_UnityEngine_Texture_Event : LuaDelegate
	{
		public Callback_UnityEngine_Texture_Event(LuaFunction func) : base(func) { }
		public Callback_UnityEngine_Texture_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Texture param0) { func.Call(param0); }
		public void CallWithSelf(Texture param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Bound by the Action&lt;object&gt; factory.
	/// </summary>
	class System_Action_object_Event : LuaDelegate
	{
		public System_Action_object_Event(LuaFunction func) : base(func) { }
		public System_Action_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(object param0) { func.Call(param0); }
		public void CallWithSelf(object param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Object first, Transform second, matching its factory's delegate type.
	/// </summary>
	class System_Action_object_UnityEngine_Transform_Event : LuaDelegate
	{
		public System_Action_object_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
		public System_Action_object_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(object param0, Transform param1) { func.Call(param0, param1); }
		public void CallWithSelf(object param0, Transform param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Bound by the non-generic Callback factory; no arguments.
	/// </summary>
	class Callback_Event : LuaDelegate
	{
		public Callback_Event(LuaFunction func) : base(func) { }
		public Callback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// A string then a Transform.
	/// </summary>
	class System_Action_string_UnityEngine_Transform_Event : LuaDelegate
	{
		public System_Action_string_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
		public System_Action_string_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, Transform param1) { func.Call(param0, param1); }
		public void CallWithSelf(string param0, Transform param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// A string, a Transform and a bool.
	/// </summary>
	class System_Action_string_UnityEngine_Transform_bool_Event : LuaDelegate
	{
		public System_Action_string_UnityEngine_Transform_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_string_UnityEngine_Transform_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, Transform param1, bool param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(string param0, Transform param1, bool param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// Three strings, forwarded in order.
	/// </summary>
	class System_Action_string_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, string param1, string param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(string param0, string param1, string param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// A Transform then an int.
	/// </summary>
	class System_Action_UnityEngine_Transform_int_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Transform_int_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Transform_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Transform param0, int param1) { func.Call(param0, param1); }
		public void CallWithSelf(Transform param0, int param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Parameterless wrapper for SceneCamera.OnScreenResize.
	/// </summary>
	class SceneCamera_OnScreenResize_Event : LuaDelegate
	{
		public SceneCamera_OnScreenResize_Event(LuaFunction func) : base(func) { }
		public SceneCamera_OnScreenResize_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// One GameObject for SceneCamera.VoidDelegate.
	/// </summary>
	class SceneCamera_VoidDelegate_Event : LuaDelegate
	{
		public SceneCamera_VoidDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0) { func.Call(param0); }
		public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// GameObject and bool for SceneCamera.BoolDelegate.
	/// </summary>
	class SceneCamera_BoolDelegate_Event : LuaDelegate
	{
		public SceneCamera_BoolDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_BoolDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, bool param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, bool param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and float for SceneCamera.FloatDelegate.
	/// </summary>
	class SceneCamera_FloatDelegate_Event : LuaDelegate
	{
		public SceneCamera_FloatDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_FloatDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, float param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, float param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and Vector2 for SceneCamera.VectorDelegate.
	/// </summary>
	class SceneCamera_VectorDelegate_Event : LuaDelegate
	{
		public SceneCamera_VectorDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_VectorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, Vector2 param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, Vector2 param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Two GameObjects for SceneCamera.ObjectDelegate.
	/// </summary>
	class SceneCamera_ObjectDelegate_Event : LuaDelegate
	{
		public SceneCamera_ObjectDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_ObjectDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, GameObject param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, GameObject param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and KeyCode for SceneCamera.KeyCodeDelegate.
	/// </summary>
	class SceneCamera_KeyCodeDelegate_Event : LuaDelegate
	{
		public SceneCamera_KeyCodeDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_KeyCodeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, KeyCode param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, KeyCode param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// A single Vector2 for SceneCamera.MoveDelegate.
	/// </summary>
	class SceneCamera_MoveDelegate_Event : LuaDelegate
	{
		public SceneCamera_MoveDelegate_Event(LuaFunction func) : base(func) { }
		public SceneCamera_MoveDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Vector2 param0) { func.Call(param0); }
		public void CallWithSelf(Vector2 param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Returning wrapper for UICamera.GetKeyStateFunc.
	/// </summary>
	class UICamera_GetKeyStateFunc_Event : LuaDelegate
	{
		public UICamera_GetKeyStateFunc_Event(LuaFunction func) : base(func) { }
		public UICamera_GetKeyStateFunc_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// The Lua result, read through Invoke&lt;bool&gt;, is the key state returned for param0.
		/// </summary>
		public bool Call(KeyCode param0) { return func.Invoke<bool>(param0); }
		public bool CallWithSelf(KeyCode param0) { return func.Invoke<bool>(self, param0); }
	}
	/// <summary>
	/// Returning wrapper for UICamera.GetAxisFunc.
	/// </summary>
	class UICamera_GetAxisFunc_Event : LuaDelegate
	{
		public UICamera_GetAxisFunc_Event(LuaFunction func) : base(func) { }
		public UICamera_GetAxisFunc_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Invoke&lt;float&gt; turns the Lua result into the float value returned for the string
		/// param0.
		/// </summary>
		public float Call(string param0) { return func.Invoke<float>(param0); }
		public float CallWithSelf(string param0) { return func.Invoke<float>(self, param0); }
	}
	/// <summary>
	/// Parameterless wrapper for UICamera.OnScreenResize.
	/// </summary>
	class UICamera_OnScreenResize_Event : LuaDelegate
	{
		public UICamera_OnScreenResize_Event(LuaFunction func) : base(func) { }
		public UICamera_OnScreenResize_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Parameterless wrapper for UICamera.OnCustomInput.
	/// </summary>
	class UICamera_OnCustomInput_Event : LuaDelegate
	{
		public UICamera_OnCustomInput_Event(LuaFunction func) : base(func) { }
		public UICamera_OnCustomInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// One GameObject for UICamera.VoidDelegate.
	/// </summary>
	class UICamera_VoidDelegate_Event : LuaDelegate
	{
		public UICamera_VoidDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0) { func.Call(param0); }
		public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// GameObject and bool for UICamera.BoolDelegate.
	/// </summary>
	class UICamera_BoolDelegate_Event : LuaDelegate
	{
		public UICamera_BoolDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_BoolDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, bool param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, bool param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and float for UICamera.FloatDelegate.
	/// </summary>
	class UICamera_FloatDelegate_Event : LuaDelegate
	{
		public UICamera_FloatDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_FloatDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, float param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, float param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and Vector2 for UICamera.VectorDelegate.
	/// </summary>
	class UICamera_VectorDelegate_Event : LuaDelegate
	{
		public UICamera_VectorDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_VectorDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, Vector2 param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, Vector2 param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Two GameObjects for UICamera.ObjectDelegate.
	/// </summary>
	class UICamera_ObjectDelegate_Event : LuaDelegate
	{
		public UICamera_ObjectDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_ObjectDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, GameObject param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, GameObject param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// GameObject and KeyCode for UICamera.KeyCodeDelegate.
	/// </summary>
	class UICamera_KeyCodeDelegate_Event : LuaDelegate
	{
		public UICamera_KeyCodeDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_KeyCodeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(GameObject param0, KeyCode param1) { func.Call(param0, param1); }
		public void CallWithSelf(GameObject param0, KeyCode param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// A single Vector2 for UICamera.MoveDelegate.
	/// </summary>
	class UICamera_MoveDelegate_Event : LuaDelegate
	{
		public UICamera_MoveDelegate_Event(LuaFunction func) : base(func) { }
		public UICamera_MoveDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Vector2 param0) { func.Call(param0); }
		public void CallWithSelf(Vector2 param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Returning wrapper for UICamera.GetTouchCountCallback.
	/// </summary>
	class UICamera_GetTouchCountCallback_Event : LuaDelegate
	{
		public UICamera_GetTouchCountCallback_Event(LuaFunction func) : base(func) { }
		public UICamera_GetTouchCountCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// No arguments go out; Invoke&lt;int&gt; brings back the count from the Lua function.
		/// </summary>
		public int Call() { return func.Invoke<int>(); }
		public int CallWithSelf() { return func.Invoke<int>(self); }
	}
	/// <summary>
	/// Returning wrapper for UICamera.GetTouchCallback.
	/// </summary>
	class UICamera_GetTouchCallback_Event : LuaDelegate
	{
		public UICamera_GetTouchCallback_Event(LuaFunction func) : base(func) { }
		public UICamera_GetTouchCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// The int index goes out, and Invoke&lt;Touch&gt; brings back the Touch struct for it.
		/// </summary>
		public Touch Call(int param0) { return func.Invoke<Touch>(param0); }
		public Touch CallWithSelf(int param0) { return func.Invoke<Touch>(self, param0); }
	}
	/// <summary>
	/// A long for BinDatabase.SetGameTimeDelegate.
	/// </summary>
	class BinDatabase_SetGameTimeDelegate_Event : LuaDelegate
	{
		public BinDatabase_SetGameTimeDelegate_Event(LuaFunction func) : base(func) { }
		public BinDatabase_SetGameTimeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(long param0) { func.Call(param0); }
		public void CallWithSelf(long param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// A string then a long for Callback&lt;string, long&gt;.
	/// </summary>
	class Callback_string_long_Event : LuaDelegate
	{
		public Callback_string_long_Event(LuaFunction func) : base(func) { }
		public Callback_string_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, long param1) { func.Call(param0, param1); }
		public void CallWithSelf(string param0, long param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// One NetReq for Callback&lt;NetReq&gt;.
	/// </summary>
	class Callback_NetReq_Event : LuaDelegate
	{
		public Callback_NetReq_Event(LuaFunction func) : base(func) { }
		public Callback_NetReq_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(NetReq param0) { func.Call(param0); }
		public void CallWithSelf(NetReq param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// One int for Callback&lt;int&gt;; a separate class from the Action&lt;int&gt; wrapper because
	/// the delegate type differs.
	/// </summary>
	class Callback_int_Event : LuaDelegate
	{
		public Callback_int_Event(LuaFunction func) : base(func) { }
		public Callback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(int param0) { func.Call(param0); }
		public void CallWithSelf(int param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// An int and a Pomelo Package for the two-argument Callback.
	/// </summary>
	class Callback_int_Pomelo_DotNetClient_Package_Event : LuaDelegate
	{
		public Callback_int_Pomelo_DotNetClient_Package_Event(LuaFunction func) : base(func) { }
		public Callback_int_Pomelo_DotNetClient_Package_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(int param0, Pomelo.DotNetClient.Package param1) { func.Call(param0, param1); }
		public void CallWithSelf(int param0, Pomelo.DotNetClient.Package param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Parameterless wrapper for SpringPosition.OnFinished.
	/// </summary>
	class SpringPosition_OnFinished_Event : LuaDelegate
	{
		public SpringPosition_OnFinished_Event(LuaFunction func) : base(func) { }
		public SpringPosition_OnFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// A bool then a string for IapUtil.IapPurchaseCallBack.
	/// </summary>
	class IapUtil_IapPurchaseCallBack_Event : LuaDelegate
	{
		public IapUtil_IapPurchaseCallBack_Event(LuaFunction func) : base(func) { }
		public IapUtil_IapPurchaseCallBack_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(bool param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(bool param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// One string for IapUtil.IapStringCallBack.
	/// </summary>
	class IapUtil_IapStringCallBack_Event : LuaDelegate
	{
		public IapUtil_IapStringCallBack_Event(LuaFunction func) : base(func) { }
		public IapUtil_IapStringCallBack_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0) { func.Call(param0); }
		public void CallWithSelf(string param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// One string for IapUtil.IapReceivedEventCallBack.
	/// </summary>
	class IapUtil_IapReceivedEventCallBack_Event : LuaDelegate
	{
		public IapUtil_IapReceivedEventCallBack_Event(LuaFunction func) : base(func) { }
		public IapUtil_IapReceivedEventCallBack_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0) { func.Call(param0); }
		public void CallWithSelf(string param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Web view, bool and string for UniWebView.LoadCompleteDelegate.
	/// </summary>
	class UniWebView_LoadCompleteDelegate_Event : LuaDelegate
	{
		public UniWebView_LoadCompleteDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_LoadCompleteDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0, bool param1, string param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(UniWebView param0, bool param1, string param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// Web view and string for UniWebView.LoadBeginDelegate.
	/// </summary>
	class UniWebView_LoadBeginDelegate_Event : LuaDelegate
	{
		public UniWebView_LoadBeginDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_LoadBeginDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(UniWebView param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Web view and string for UniWebView.ReceivedMessageDelegate.
	/// </summary>
	class UniWebView_ReceivedMessageDelegate_Event : LuaDelegate
	{
		public UniWebView_ReceivedMessageDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_ReceivedMessageDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(UniWebView param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Web view and string for UniWebView.EvalJavaScriptFinishedDelegate.
	/// </summary>
	class UniWebView_EvalJavaScriptFinishedDelegate_Event : LuaDelegate
	{
		public UniWebView_EvalJavaScriptFinishedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_EvalJavaScriptFinishedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0, string param1) { func.Call(param0, param1); }
		public void CallWithSelf(UniWebView param0, string param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Returning wrapper for UniWebView.WebViewShouldCloseDelegate.
	/// </summary>
	class UniWebView_WebViewShouldCloseDelegate_Event : LuaDelegate
	{
		public UniWebView_WebViewShouldCloseDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_WebViewShouldCloseDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Invoke&lt;bool&gt; gives the Lua function's answer for the web view param0.
		/// </summary>
		public bool Call(UniWebView param0) { return func.Invoke<bool>(param0); }
		public bool CallWithSelf(UniWebView param0) { return func.Invoke<bool>(self, param0); }
	}
	/// <summary>
	/// Web view and int for UniWebView.ReceivedKeyCodeDelegate.
	/// </summary>
	class UniWebView_ReceivedKeyCodeDelegate_Event : LuaDelegate
	{
		public UniWebView_ReceivedKeyCodeDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_ReceivedKeyCodeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(UniWebView param0, int param1) { func.Call(param0, param1); }
		public void CallWithSelf(UniWebView param0, int param1) { func.Call(self, param0, param1); }
	}
	/// <summary>
	/// Returning wrapper for UniWebView.InsetsForScreenOreitationDelegate.
	/// </summary>
	class UniWebView_InsetsForScreenOreitationDelegate_Event : LuaDelegate
	{
		public UniWebView_InsetsForScreenOreitationDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_InsetsForScreenOreitationDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Passes the web view and orientation, and returns whatever Invoke&lt;RectOffset&gt; gives
		/// back as the insets.
		/// </summary>
		public RectOffset Call(UniWebView param0, UniWebViewOrientation param1) { return func.Invoke<RectOffset>(param0, param1); }
		public RectOffset CallWithSelf(UniWebView param0, UniWebViewOrientation param1) { return func.Invoke<RectOffset>(self, param0, param1); }
	}
	/// <summary>
	/// Parameterless wrapper for UIWidget.OnDimensionsChanged.
	/// </summary>
	class UIWidget_OnDimensionsChanged_Event : LuaDelegate
	{
		public UIWidget_OnDimensionsChanged_Event(LuaFunction func) : base(func) { }
		public UIWidget_OnDimensionsChanged_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Wrapper for UIWidget.OnPostFillCallback, the longest parameter list here.
	/// </summary>
	class UIWidget_OnPostFillCallback_Event : LuaDelegate
	{
		public UIWidget_OnPostFillCallback_Event(LuaFunction func) : base(func) { }
		public UIWidget_OnPostFillCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Five values go out; with CallWithSelf six, self first and then the widget, the int and
		/// the three lists.
		/// </summary>
		public void Call(UIWidget param0, int param1, List<Vector3> param2, List<Vector2> param3, List<Color> param4) { func.Call(param0, param1, param2, param3, param4); }
		public void CallWithSelf(UIWidget param0, int param1, List<Vector3> param2, List<Vector2> param3, List<Color> param4) { func.Call(self, param0, param1, param2, param3, param4); }
	}
	/// <summary>
	/// One Material for UIDrawCall.OnRenderCallback.
	/// </summary>
	class UIDrawCall_OnRenderCallback_Event : LuaDelegate
	{
		public UIDrawCall_OnRenderCallback_Event(LuaFunction func) : base(func) { }
		public UIDrawCall_OnRenderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Material param0) { func.Call(param0); }
		public void CallWithSelf(Material param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Returning wrapper for UIWidget.HitCheck.
	/// </summary>
	class UIWidget_HitCheck_Event : LuaDelegate
	{
		public UIWidget_HitCheck_Event(LuaFunction func) : base(func) { }
		public UIWidget_HitCheck_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// The Vector3 goes out, and Invoke&lt;bool&gt; gives back whether it counts as a hit.
		/// </summary>
		public bool Call(Vector3 param0) { return func.Invoke<bool>(param0); }
		public bool CallWithSelf(Vector3 param0) { return func.Invoke<bool>(self, param0); }
	}
	/// <summary>
	/// Getter wrappers take no arguments and return Invoke's result typed as the tweened value.
	/// </summary>
	class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// With self bound, CallWithSelf below sends only the table; Call sends nothing at all.
		/// </summary>
		public float Call() { return func.Invoke<float>(); }
		public float CallWithSelf() { return func.Invoke<float>(self); }
	}
	/// <summary>
	/// Setter wrappers take the value to write and return nothing.
	/// </summary>
	class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(float param0) { func.Call(param0); }
		public void CallWithSelf(float param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning int.
	/// </summary>
	class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public int Call() { return func.Invoke<int>(); }
		public int CallWithSelf() { return func.Invoke<int>(self); }
	}
	/// <summary>
	/// Setter wrapper taking int.
	/// </summary>
	class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(int param0) { func.Call(param0); }
		public void CallWithSelf(int param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning uint.
	/// </summary>
	class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public uint Call() { return func.Invoke<uint>(); }
		public uint CallWithSelf() { return func.Invoke<uint>(self); }
	}
	/// <summary>
	/// Setter wrapper taking uint.
	/// </summary>
	class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(uint param0) { func.Call(param0); }
		public void CallWithSelf(uint param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning long.
	/// </summary>
	class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public long Call() { return func.Invoke<long>(); }
		public long CallWithSelf() { return func.Invoke<long>(self); }
	}
	/// <summary>
	/// Setter wrapper taking long.
	/// </summary>
	class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(long param0) { func.Call(param0); }
		public void CallWithSelf(long param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning ulong.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public ulong Call() { return func.Invoke<ulong>(); }
		public ulong CallWithSelf() { return func.Invoke<ulong>(self); }
	}
	/// <summary>
	/// Setter wrapper taking ulong.
	/// </summary>
	class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(ulong param0) { func.Call(param0); }
		public void CallWithSelf(ulong param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning string.
	/// </summary>
	class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public string Call() { return func.Invoke<string>(); }
		public string CallWithSelf() { return func.Invoke<string>(self); }
	}
	/// <summary>
	/// Setter wrapper taking string.
	/// </summary>
	class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0) { func.Call(param0); }
		public void CallWithSelf(string param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Vector2.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Vector2 Call() { return func.Invoke<Vector2>(); }
		public Vector2 CallWithSelf() { return func.Invoke<Vector2>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Vector2.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Vector2 param0) { func.Call(param0); }
		public void CallWithSelf(Vector2 param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Vector3.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Vector3 Call() { return func.Invoke<Vector3>(); }
		public Vector3 CallWithSelf() { return func.Invoke<Vector3>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Vector3.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Vector3 param0) { func.Call(param0); }
		public void CallWithSelf(Vector3 param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Vector4.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Vector4 Call() { return func.Invoke<Vector4>(); }
		public Vector4 CallWithSelf() { return func.Invoke<Vector4>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Vector4.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Vector4 param0) { func.Call(param0); }
		public void CallWithSelf(Vector4 param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Quaternion.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Quaternion Call() { return func.Invoke<Quaternion>(); }
		public Quaternion CallWithSelf() { return func.Invoke<Quaternion>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Quaternion.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Quaternion param0) { func.Call(param0); }
		public void CallWithSelf(Quaternion param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Color.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Color Call() { return func.Invoke<Color>(); }
		public Color CallWithSelf() { return func.Invoke<Color>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Color.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Color param0) { func.Call(param0); }
		public void CallWithSelf(Color param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning Rect.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public Rect Call() { return func.Invoke<Rect>(); }
		public Rect CallWithSelf() { return func.Invoke<Rect>(self); }
	}
	/// <summary>
	/// Setter wrapper taking Rect.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Rect param0) { func.Call(param0); }
		public void CallWithSelf(Rect param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Getter wrapper returning RectOffset.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public RectOffset Call() { return func.Invoke<RectOffset>(); }
		public RectOffset CallWithSelf() { return func.Invoke<RectOffset>(self); }
	}
	/// <summary>
	/// Setter wrapper taking RectOffset.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(RectOffset param0) { func.Call(param0); }
		public void CallWithSelf(RectOffset param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// One Camera for Camera.CameraCallback.
	/// </summary>
	class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
	{
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(Camera param0) { func.Call(param0); }
		public void CallWithSelf(Camera param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Parameterless wrapper for Application.LowMemoryCallback.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// A string, a bool and a string for Application.AdvertisingIdentifierCallback.
	/// </summary>
	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, bool param1, string param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(string param0, bool param1, string param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// Two strings and a LogType for Application.LogCallback.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(string param0, string param1, LogType param2) { func.Call(param0, param1, param2); }
		public void CallWithSelf(string param0, string param1, LogType param2) { func.Call(self, param0, param1, param2); }
	}
	/// <summary>
	/// A float array for AudioClip.PCMReaderCallback.
	/// </summary>
	class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Only the array reference is passed; this wrapper reads nothing back from the Lua
		/// function.
		/// </summary>
		public void Call(float[] param0) { func.Call(param0); }
		public void CallWithSelf(float[] param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// One int for AudioClip.PCMSetPositionCallback.
	/// </summary>
	class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call(int param0) { func.Call(param0); }
		public void CallWithSelf(int param0) { func.Call(self, param0); }
	}
	/// <summary>
	/// Parameterless wrapper for UIGrid.OnReposition.
	/// </summary>
	class UIGrid_OnReposition_Event : LuaDelegate
	{
		public UIGrid_OnReposition_Event(LuaFunction func) : base(func) { }
		public UIGrid_OnReposition_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		public void Call() { func.Call(); }
		public void CallWithSelf() { func.Call(self); }
	}
	/// <summary>
	/// Returning wrapper for Comparison&lt;Transform&gt;.
	/// </summary>
	class System_Comparison_UnityEngine_Transform_Event : LuaDelegate
	{
		public System_Comparison_UnityEngine_Transform_Event(LuaFunction func) : base(func) { }
		public System_Comparison_UnityEngine_Transform_Event(LuaFunction func, LuaTable self) : base(func, self) { }
		/// <summary>
		/// Both Transforms go out in order, and Invoke&lt;int&gt; brings back the comparison result
		/// whose sign decides their order.
		/// </summary>
		public int Call(Transform param0, Transform param1) { return func.Invoke<int>(param0, param1); }
		public int CallWithSelf(Transform param0, Transform param1) { return func.Invoke<int>(self, param0, param1); }
	}
}
