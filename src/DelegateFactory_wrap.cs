public static partial class DelegateFactory {
	/// <summary>
	/// Fills the shared lookup that maps each delegate type to the factory wrapping a Lua function
	/// in that type. CreateDelegate can only build types added here and throws a LuaException for
	/// any other. Each factory takes a Lua function, an optional self table and a flag that selects
	/// the self-passing form.
	/// </summary>
	[LuaInterface.NoToLuaAttribute]
	public static void Register()
	{
		// Emptying first lets Register run more than once, since Add would otherwise meet keys
		// left from an earlier run.
		dict.Clear();
		dict.Add(typeof(System.Action), System_Action);
		dict.Add(typeof(UnityEngine.Events.UnityAction), UnityEngine_Events_UnityAction);
		dict.Add(typeof(System.Predicate<System.Int32>), System_Predicate_int);
		dict.Add(typeof(System.Action<System.Int32>), System_Action_int);
		dict.Add(typeof(System.Comparison<System.Int32>), System_Comparison_int);
		// The DOTween callback has the same no-argument shape as System.Action but needs its own
		// entry, because TryGetValue matches the exact Type key, not the signature.
		dict.Add(typeof(DG.Tweening.TweenCallback), DG_Tweening_TweenCallback);
		dict.Add(typeof(System.Action<UnityEngine.Transform>), System_Action_UnityEngine_Transform);
		dict.Add(typeof(EventDelegate.Callback), EventDelegate_Callback);
		dict.Add(typeof(System.Action<System.Single>), System_Action_float);
		dict.Add(typeof(System.Action<System.String,System.String>), System_Action_string_string);
		dict.Add(typeof(System.Action<System.Boolean,System.String>), System_Action_bool_string);
		dict.Add(typeof(System.Action<UniWebView>), System_Action_UniWebView);
		dict.Add(typeof(System.Action<System.String,System.Collections.Hashtable>), System_Action_string_System_Collections_Hashtable);
		dict.Add(typeof(System.Action<System.String>), System_Action_string);
		dict.Add(typeof(System.Action<UnityEngine.GameObject>), System_Action_UnityEngine_GameObject);
		dict.Add(typeof(System.Action<UnityEngine.Transform,System.Object,System.Boolean>), System_Action_UnityEngine_Transform_object_bool);
		dict.Add(typeof(System.Action<UnityEngine.Transform,System.Object,System.Int32>), System_Action_UnityEngine_Transform_object_int);
		dict.Add(typeof(System.Action<System.Boolean>), System_Action_bool);
		dict.Add(typeof(Callback<UnityEngine.Texture>), Callback_UnityEngine_Texture);
		dict.Add(typeof(System.Action<System.Object>), System_Action_object);
		dict.Add(typeof(System.Action<System.Object,UnityEngine.Transform>), System_Action_object_UnityEngine_Transform);
		dict.Add(typeof(Callback), Callback);
		dict.Add(typeof(System.Action<System.String,UnityEngine.Transform>), System_Action_string_UnityEngine_Transform);
		dict.Add(typeof(System.Action<System.String,UnityEngine.Transform,System.Boolean>), System_Action_string_UnityEngine_Transform_bool);
		dict.Add(typeof(System.Action<System.String,System.String,System.String>), System_Action_string_string_string);
		dict.Add(typeof(System.Action<UnityEngine.Transform,System.Int32>), System_Action_UnityEngine_Transform_int);
		// Nested types with the same simple name in different classes, such as
		// SceneCamera.VoidDelegate and UICamera.VoidDelegate, are separate keys, each mapped to
		// its own factory.
		dict.Add(typeof(SceneCamera.OnScreenResize), SceneCamera_OnScreenResize);
		dict.Add(typeof(SceneCamera.VoidDelegate), SceneCamera_VoidDelegate);
		dict.Add(typeof(SceneCamera.BoolDelegate), SceneCamera_BoolDelegate);
		dict.Add(typeof(SceneCamera.FloatDelegate), SceneCamera_FloatDelegate);
		dict.Add(typeof(SceneCamera.VectorDelegate), SceneCamera_VectorDelegate);
		dict.Add(typeof(SceneCamera.ObjectDelegate), SceneCamera_ObjectDelegate);
		dict.Add(typeof(SceneCamera.KeyCodeDelegate), SceneCamera_KeyCodeDelegate);
		dict.Add(typeof(SceneCamera.MoveDelegate), SceneCamera_MoveDelegate);
		dict.Add(typeof(UICamera.GetKeyStateFunc), UICamera_GetKeyStateFunc);
		dict.Add(typeof(UICamera.GetAxisFunc), UICamera_GetAxisFunc);
		dict.Add(typeof(UICamera.OnScreenResize), UICamera_OnScreenResize);
		dict.Add(typeof(UICamera.OnCustomInput), UICamera_OnCustomInput);
		dict.Add(typeof(UICamera.VoidDelegate), UICamera_VoidDelegate);
		dict.Add(typeof(UICamera.BoolDelegate), UICamera_BoolDelegate);
		dict.Add(typeof(UICamera.FloatDelegate), UICamera_FloatDelegate);
		dict.Add(typeof(UICamera.VectorDelegate), UICamera_VectorDelegate);
		dict.Add(typeof(UICamera.ObjectDelegate), UICamera_ObjectDelegate);
		dict.Add(typeof(UICamera.KeyCodeDelegate), UICamera_KeyCodeDelegate);
		dict.Add(typeof(UICamera.MoveDelegate), UICamera_MoveDelegate);
		dict.Add(typeof(UICamera.GetTouchCountCallback), UICamera_GetTouchCountCallback);
		dict.Add(typeof(UICamera.GetTouchCallback), UICamera_GetTouchCallback);
		dict.Add(typeof(BinDatabase.SetGameTimeDelegate), BinDatabase_SetGameTimeDelegate);
		dict.Add(typeof(Callback<System.String,System.Int64>), Callback_string_long);
		dict.Add(typeof(Callback<NetReq>), Callback_NetReq);
		dict.Add(typeof(Callback<System.Int32>), Callback_int);
		dict.Add(typeof(Callback<System.Int32,Pomelo.DotNetClient.Package>), Callback_int_Pomelo_DotNetClient_Package);
		dict.Add(typeof(SpringPosition.OnFinished), SpringPosition_OnFinished);
		dict.Add(typeof(IapUtil.IapPurchaseCallBack), IapUtil_IapPurchaseCallBack);
		dict.Add(typeof(IapUtil.IapStringCallBack), IapUtil_IapStringCallBack);
		dict.Add(typeof(IapUtil.IapReceivedEventCallBack), IapUtil_IapReceivedEventCallBack);
		dict.Add(typeof(UniWebView.LoadCompleteDelegate), UniWebView_LoadCompleteDelegate);
		dict.Add(typeof(UniWebView.LoadBeginDelegate), UniWebView_LoadBeginDelegate);
		dict.Add(typeof(UniWebView.ReceivedMessageDelegate), UniWebView_ReceivedMessageDelegate);
		dict.Add(typeof(UniWebView.EvalJavaScriptFinishedDelegate), UniWebView_EvalJavaScriptFinishedDelegate);
		dict.Add(typeof(UniWebView.WebViewShouldCloseDelegate), UniWebView_WebViewShouldCloseDelegate);
		dict.Add(typeof(UniWebView.ReceivedKeyCodeDelegate), UniWebView_ReceivedKeyCodeDelegate);
		dict.Add(typeof(UniWebView.InsetsForScreenOreitationDelegate), UniWebView_InsetsForScreenOreitationDelegate);
		dict.Add(typeof(UIWidget.OnDimensionsChanged), UIWidget_OnDimensionsChanged);
		dict.Add(typeof(UIWidget.OnPostFillCallback), UIWidget_OnPostFillCallback);
		dict.Add(typeof(UIDrawCall.OnRenderCallback), UIDrawCall_OnRenderCallback);
		dict.Add(typeof(UIWidget.HitCheck), UIWidget_HitCheck);
		// Getter and setter types are keyed separately for each value type, so registering one
		// half of a pair does not make the other available.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), DG_Tweening_Core_DOGetter_float);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), DG_Tweening_Core_DOSetter_float);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), DG_Tweening_Core_DOGetter_int);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), DG_Tweening_Core_DOSetter_int);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), DG_Tweening_Core_DOGetter_uint);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), DG_Tweening_Core_DOSetter_uint);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), DG_Tweening_Core_DOGetter_long);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), DG_Tweening_Core_DOSetter_long);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), DG_Tweening_Core_DOGetter_ulong);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), DG_Tweening_Core_DOSetter_ulong);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), DG_Tweening_Core_DOGetter_string);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), DG_Tweening_Core_DOSetter_string);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), DG_Tweening_Core_DOGetter_UnityEngine_Color);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), DG_Tweening_Core_DOSetter_UnityEngine_Color);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), UnityEngine_Camera_CameraCallback);
		dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), UnityEngine_Application_LowMemoryCallback);
		dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), UnityEngine_Application_AdvertisingIdentifierCallback);
		dict.Add(typeof(UnityEngine.Application.LogCallback), UnityEngine_Application_LogCallback);
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), UnityEngine_AudioClip_PCMReaderCallback);
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), UnityEngine_AudioClip_PCMSetPositionCallback);
		dict.Add(typeof(UIGrid.OnReposition), UIGrid_OnReposition);
		dict.Add(typeof(System.Comparison<UnityEngine.Transform>), System_Comparison_UnityEngine_Transform);
	}

	/// <summary>
	/// Builds a delegate of type t around a Lua function that is called without a self table. If
	/// the LuaState already holds a wrapper for func, that wrapper is reused, so repeated calls for
	/// the same function share one target object. RemoveDelegate(obj, dg) matches entries on that
	/// target object.
	/// </summary>
	[LuaInterface.NoToLuaAttribute]
	public static System.Delegate CreateDelegate(System.Type t, LuaInterface.LuaFunction func = null)
	{
        DelegateFactory.DelegateValue dv = null;

        if (!dict.TryGetValue(t, out dv))
        {
            // Names the type through LuaMisc, for example when a delegate type was never added in
            // Register.
            throw new LuaInterface.LuaException(string.Format("Delegate {0} not register", LuaInterface.LuaMisc.GetTypeName(t)));
        }

        // A null func skips the cache entirely, and the factory returns a delegate whose body does
        // nothing.
        if (func != null)
        {            
            LuaInterface.LuaState L = func.GetLuaState();
            // Asks the state for a wrapper already recorded for this function without a self
            // table.
            LuaInterface.LuaDelegate target = L.GetLuaDelegate(func);     

            if (target != null)
            {
                // Binds a new delegate of type t to the cached wrapper through the MethodInfo
                // stored when the wrapper was first made. That method must fit t's signature,
                // otherwise System.Delegate.CreateDelegate throws.
                return System.Delegate.CreateDelegate(t, target, target.method);
            }
             
            // Passing flag false makes the factory use the constructor without self and bind the
            // wrapper's Call method.
            System.Delegate dd = dv(func, null, false);
			// The new delegate's Target is the wrapper object the factory created, and it is cast
			// back to LuaDelegate so the state can record it.
			target = dd.Target as LuaInterface.LuaDelegate;
            // Recording the wrapper under func makes the next CreateDelegate for the same function
            // take the reuse path above instead of calling the factory.
            L.AddLuaDelegate(target, func);
            return dd;
        }

        // This line is reached only when func is null, and the factory then returns its no-op
        // delegate without looking at self or flag.
        return dv(func, null, false);
	}

	/// <summary>
	/// Follows the same lookup, reuse and record steps as the overload above. Here the cached
	/// wrapper is keyed on both func and self, and the factory is asked for its self-passing form.
	/// </summary>
	[LuaInterface.NoToLuaAttribute]
	public static System.Delegate CreateDelegate(System.Type t, LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
	{
        DelegateFactory.DelegateValue dv = null;

        if (!dict.TryGetValue(t, out dv))
        {
            throw new LuaInterface.LuaException(string.Format("Delegate {0} not register", LuaInterface.LuaMisc.GetTypeName(t)));
        }

		if (func != null)
		{
            LuaInterface.LuaState L = func.GetLuaState();
            // The cache key includes self, so one function bound to two different tables gets two
            // separate wrappers.
            LuaInterface.LuaDelegate target = L.GetLuaDelegate(func, self);

            if (target != null)
            {
                return System.Delegate.CreateDelegate(t, target, target.method);
            }

			// Passing flag true makes the factory build the wrapper with self and bind its
			// CallWithSelf method.
			System.Delegate dd = dv(func, self, true);			
			target = dd.Target as LuaInterface.LuaDelegate;			
			L.AddLuaDelegate(target, func, self);
			return dd;
		}

		// With func null, self is passed but unused, because the factory returns its no-op
		// delegate before checking flag.
		return dv(func, self, true);
	}

	/// <summary>
	/// Takes out of obj the first invocation-list entry whose Lua wrapper holds func, and returns
	/// the resulting delegate. When no entry matches, obj comes back unchanged. Later entries for
	/// the same function stay in place, so a function added twice needs two calls to remove.
	/// </summary>
	[LuaInterface.NoToLuaAttribute]
    public static System.Delegate RemoveDelegate(System.Delegate obj, LuaInterface.LuaFunction func)
    {
        // The state comes from func, and it is this state that is later handed the function for
        // disposal.
        LuaInterface.LuaState L = func.GetLuaState();
        System.Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            // Entries whose Target is not a Lua wrapper, such as plain C# methods in the same
            // chain, give null here and are skipped.
            LuaInterface.LuaDelegate ld = ds[i].Target as LuaInterface.LuaDelegate;

            // Matches on the wrapper's stored func compared with ==. Entries built for a different
            // function are passed over.
            if (ld != null && ld.func == func)
            {
                // Delegate.Remove returns null when this was the only entry, so callers can
                // receive null back.
                obj = System.Delegate.Remove(obj, ds[i]);
                // Hands the matched function to the state's DelayDispose once its entry is out of
                // the chain.
                L.DelayDispose(ld.func);                
                // Stopping at the first match limits each call to removing a single entry.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj. A plain C# delegate goes straight to Delegate.Remove. A Lua-backed one
    /// is matched against each entry's wrapper, and the function and self table of the match are
    /// handed to DelayDispose.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public static System.Delegate RemoveDelegate(System.Delegate obj, System.Delegate dg)
    {
        LuaInterface.LuaDelegate ld = dg.Target as LuaInterface.LuaDelegate;

        // A dg not backed by a Lua wrapper holds no Lua references to release, so ordinary removal
        // is enough.
        if (ld == null)
        {
            obj = System.Delegate.Remove(obj, dg);            
            return obj;
        }

        // Takes the state from the wrapper's own function, since this overload receives no
        // LuaFunction.
        LuaInterface.LuaState L = ld.func.GetLuaState();
        System.Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaInterface.LuaDelegate remove = ds[i].Target as LuaInterface.LuaDelegate;
            
            // Matches the entry whose wrapper compares equal to dg's wrapper. Because
            // CreateDelegate reuses cached wrappers, delegates made for the same func and self
            // share one wrapper and match each other here.
            if (remove != null && remove == ld)
            {
                obj = System.Delegate.Remove(obj, ds[i]);
                // Releases both references the wrapper holds: the function and the self table that
                // were given to CreateDelegate.
                L.DelayDispose(remove.func);
				L.DelayDispose(remove.self);
                break;
            }
        }

        // As in the other overload, the result is null when the last entry was removed, and it is
        // obj itself when nothing matched.
        return obj;
    }

	/// <summary>
	/// This is the System.Action factory, and every factory below has the same shape. A null func
	/// yields an empty delegate; otherwise a new wrapper is made and one of its methods is bound as
	/// the result.
	/// </summary>
	public static System.Delegate System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        // A null func still yields a callable delegate, so code that invokes the result does not
        // need a null check.
        if (func == null)
        {
			System.Action fn = delegate()
			{
				
			};
			return fn;
        }

       // Of the two CreateDelegate overloads, only the one that takes self passes true here.
       if (flag)
		{
			System_Action_Event target = new System_Action_Event(func, self);
			System.Action d = target.CallWithSelf;
			// Storing the bound MethodInfo on the wrapper lets CreateDelegate later rebuild a
			// delegate over this same wrapper without calling the factory again.
			target.method = d.Method;
			return d;
		}
		else
		{
			// Without flag, the wrapper is built from func alone, and self is not kept even if the
			// caller passed one.
			System_Action_Event target = new System_Action_Event(func);
			System.Action d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// This UnityAction factory has the same shape as System_Action. It produces the Unity delegate
	/// type instead, since a System.Action cannot be used where a UnityAction is expected.
	/// </summary>
	public static System.Delegate UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			UnityEngine.Events.UnityAction fn = delegate()
			{
				
			};
			return fn;
        }

       if (flag)
		{
			UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
			UnityEngine.Events.UnityAction d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
			UnityEngine.Events.UnityAction d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	public static System.Delegate System_Predicate_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Predicate<System.Int32> fn = delegate(System.Int32 param0)
			{
				// The empty fallback answers false for every int, so any search or filter using it
				// matches nothing.
				return default(System.Boolean);
			};
			return fn;
        }

       if (flag)
		{
			System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
			System.Predicate<System.Int32> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Predicate_int_Event target = new System_Predicate_int_Event(func);
			System.Predicate<System.Int32> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// This is the Action&lt;int&gt; factory; its empty fallback ignores the int it receives.
	/// </summary>
	public static System.Delegate System_Action_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<System.Int32> fn = delegate(System.Int32 param0)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_int_Event target = new System_Action_int_Event(func, self);
			System.Action<System.Int32> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_int_Event target = new System_Action_int_Event(func);
			System.Action<System.Int32> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	public static System.Delegate System_Comparison_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Comparison<System.Int32> fn = delegate(System.Int32 param0,System.Int32 param1)
			{
				// The empty fallback returns 0, which reports every pair of ints as equal.
				return default(System.Int32);
			};
			return fn;
        }

       if (flag)
		{
			System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
			System.Comparison<System.Int32> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Comparison_int_Event target = new System_Comparison_int_Event(func);
			System.Comparison<System.Int32> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// With a null func, a tween still gets a callback, and that callback does nothing when
	/// invoked.
	/// </summary>
	public static System.Delegate DG_Tweening_TweenCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			DG.Tweening.TweenCallback fn = delegate()
			{
				
			};
			return fn;
        }

       if (flag)
		{
			DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
			DG.Tweening.TweenCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
			DG.Tweening.TweenCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for Action&lt;Transform&gt;; the bound wrapper method takes the Transform as its
	/// only parameter.
	/// </summary>
	public static System.Delegate System_Action_UnityEngine_Transform(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<UnityEngine.Transform> fn = delegate(UnityEngine.Transform param0)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_UnityEngine_Transform_Event target = new System_Action_UnityEngine_Transform_Event(func, self);
			System.Action<UnityEngine.Transform> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_UnityEngine_Transform_Event target = new System_Action_UnityEngine_Transform_Event(func);
			System.Action<UnityEngine.Transform> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for EventDelegate.Callback. It is a distinct no-argument type, so it needs its own
	/// factory and cannot share System_Action's.
	/// </summary>
	public static System.Delegate EventDelegate_Callback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			EventDelegate.Callback fn = delegate()
			{
				
			};
			return fn;
        }

       if (flag)
		{
			EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func, self);
			EventDelegate.Callback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func);
			EventDelegate.Callback d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for Action&lt;float&gt;; the fallback ignores the float it receives.
	/// </summary>
	public static System.Delegate System_Action_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<System.Single> fn = delegate(System.Single param0)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_float_Event target = new System_Action_float_Event(func, self);
			System.Action<System.Single> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_float_Event target = new System_Action_float_Event(func);
			System.Action<System.Single> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for a two-string action. The wrapper method receives both strings in order, and the
	/// fallback ignores both.
	/// </summary>
	public static System.Delegate System_Action_string_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<System.String,System.String> fn = delegate(System.String param0,System.String param1)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_string_string_Event target = new System_Action_string_string_Event(func, self);
			System.Action<System.String,System.String> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_string_string_Event target = new System_Action_string_string_Event(func);
			System.Action<System.String,System.String> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for an action taking a bool and then a string. Argument order follows the delegate
	/// type, so the bool comes first.
	/// </summary>
	public static System.Delegate System_Action_bool_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<System.Boolean,System.String> fn = delegate(System.Boolean param0,System.String param1)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_bool_string_Event target = new System_Action_bool_string_Event(func, self);
			System.Action<System.Boolean,System.String> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_bool_string_Event target = new System_Action_bool_string_Event(func);
			System.Action<System.Boolean,System.String> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for Action&lt;UniWebView&gt;; the fallback ignores the view instance passed to it.
	/// </summary>
	public static System.Delegate System_Action_UniWebView(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<UniWebView> fn = delegate(UniWebView param0)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_UniWebView_Event target = new System_Action_UniWebView_Event(func, self);
			System.Action<UniWebView> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_UniWebView_Event target = new System_Action_UniWebView_Event(func);
			System.Action<UniWebView> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Factory for an action taking a string and a Hashtable. With a null func, the Hashtable
	/// passed in is ignored by the empty fallback.
	/// </summary>
	public static System.Delegate System_Action_string_System_Collections_Hashtable(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
	{
        if (func == null)
        {
			System.Action<System.String,System.Collections.Hashtable> fn = delegate(System.String param0,System.Collections.Hashtable param1)
			{
				
			};
			return fn;
        }

       if (flag)
		{
			System_Action_string_System_Collections_Hashtable_Event target = new System_Action_string_System_Collections_Hashtable_Event(func, self);
			System.Action<System.String,System.Collections.Hashtable> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_string_System_Collections_Hashtable_Event target = new System_Action_string_System_Collections_Hashtable_Event(func);
			System.Action<System.String,System.Collections.Hashtable> d = target.Call;
			target.method = d.Method;
			return d;
		}
	}
}
