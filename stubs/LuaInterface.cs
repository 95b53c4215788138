// Stand-in for the Lua bridge (LuaInterface), handing on to the MoonSharp interpreter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Interop;
using MoonSharp.Interpreter.Platforms;

namespace LuaInterface
{
	public class NoToLuaAttribute : Attribute { }

	public class LuaException : Exception
	{
		public LuaException(string msg) : base(msg) { }
	}

	public static class LuaMisc
	{
		public static string GetTypeName(Type t)
		{
			if (!t.IsGenericType) return t.FullName.Replace('+', '.');
			string name = t.GetGenericTypeDefinition().FullName.Replace('+', '.');
			return name.Substring(0, name.IndexOf('`')) + "<" + string.Join(",", t.GetGenericArguments().Select(GetTypeName)) + ">";
		}
	}

	public class LuaBaseRef
	{
		protected readonly LuaState state;
		public readonly object obj;

		public LuaBaseRef(LuaState state, object obj) { this.state = state; this.obj = obj; }
		public LuaState GetLuaState() { return state; }
	}

	public class LuaTable : LuaBaseRef
	{
		public LuaTable(LuaState state, Table t) : base(state, t) { }
	}

	public class LuaFunction : LuaBaseRef
	{
		public LuaFunction(LuaState state, Closure c) : base(state, c) { }

		public void Call(params object[] args) { Run(args); }

		public R Invoke<R>(params object[] args)
		{
			DynValue v = Run(args);
			if (v.Type == DataType.Tuple) v = v.Tuple.Length > 0 ? v.Tuple[0] : DynValue.Nil;
			return v.IsNil() ? default(R) : v.ToObject<R>();
		}

		DynValue Run(object[] args)
		{
			object[] a = args.Select(x => x is LuaBaseRef r ? r.obj : x).ToArray();
			try { return ((Closure)obj).Call(a); }
			catch (InterpreterException e) { throw new LuaException(e.DecoratedMessage ?? e.Message); }
		}
	}

	public class LuaDelegate
	{
		public LuaFunction func;
		public LuaTable self;
		public MethodInfo method;

		public LuaDelegate(LuaFunction func) { this.func = func; }
		public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }
	}

	public class LuaState
	{
		readonly Script script = new Script();
		readonly Dictionary<object, LuaBaseRef> refs = new Dictionary<object, LuaBaseRef>();
		readonly Dictionary<LuaFunction, LuaDelegate> delegates = new Dictionary<LuaFunction, LuaDelegate>();
		readonly Dictionary<(LuaFunction, LuaTable), LuaDelegate> selfDelegates = new Dictionary<(LuaFunction, LuaTable), LuaDelegate>();
		readonly List<LuaBaseRef> releases = new List<LuaBaseRef>();

		// MoonSharp takes the engine stand-in for Unity and reports a failed Unity loader; it runs on the plain .NET platform here.
		static LuaState()
		{
			TextWriter output = Console.Out;
			Console.SetOut(TextWriter.Null);
			Script.GlobalOptions.Platform = new DotNetCorePlatformAccessor();
			Console.SetOut(output);
			UserData.RegistrationPolicy = InteropRegistrationPolicy.Automatic;
		}

		public void DoString(string chunk, string chunkName = "chunk")
		{
			try { script.DoString(chunk, null, chunkName); }
			catch (InterpreterException e) { throw new LuaException(e.DecoratedMessage ?? e.Message); }
		}

		/// <summary>
		/// Reads fileName as a plain path, relative to the working directory. ToLua's DoFile adds a
		/// missing .lua extension and looks the name up in its Lua search paths.
		/// </summary>
		public void DoFile(string fileName) { DoString(File.ReadAllText(fileName), fileName); }
		public LuaFunction GetFunction(string name) { return Get(name, DataType.Function) as LuaFunction; }
		public LuaTable GetTable(string name) { return Get(name, DataType.Table) as LuaTable; }

		LuaBaseRef Get(string name, DataType type)
		{
			DynValue v = script.Globals.Get(name);
			if (v.Type != type) return null;
			object o = type == DataType.Function ? v.Function : v.Table;
			LuaBaseRef r;
			if (!refs.TryGetValue(o, out r)) refs[o] = r = type == DataType.Function ? new LuaFunction(this, v.Function) : new LuaTable(this, v.Table);
			return r;
		}

		public LuaDelegate GetLuaDelegate(LuaFunction func) { LuaDelegate d; delegates.TryGetValue(func, out d); return d; }
		public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self) { LuaDelegate d; selfDelegates.TryGetValue((func, self), out d); return d; }
		public void AddLuaDelegate(LuaDelegate target, LuaFunction func) { delegates[func] = target; }
		public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self) { selfDelegates[(func, self)] = target; }

		// Queued refs are let go by the next Collect, so a callback running on a chain keeps its function.
		public void DelayDispose(LuaBaseRef br) { if (br != null) releases.Add(br); }

		public void Collect()
		{
			foreach (LuaBaseRef r in releases)
			{
				refs.Remove(r.obj);
				if (r is LuaFunction f) delegates.Remove(f);
				foreach (var k in selfDelegates.Keys.Where(k => k.Item1 == r || k.Item2 == r).ToList()) selfDelegates.Remove(k);
			}
			releases.Clear();
		}
	}
}
