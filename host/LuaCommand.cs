// lua FILE: runs a Lua chunk and, as the script layer does, turns its functions into typed callbacks.
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;

public static class LuaCommand
{
	[HostCommand("lua")]
	public static void Lua(string[] args)
	{
		DelegateFactory.Register();
		LuaState L = new LuaState();
		// The default script lies under Application.dataPath, which Program.SetPaths points at the
		// repository's Assets folder.
		L.DoFile(args.Length > 0 ? args[0] : Path.Combine(Application.dataPath, "Lua/delegates.lua"));

		var greet = (Action<string>)DelegateFactory.CreateDelegate(typeof(Action<string>), L.GetFunction("greet"));
		greet("host");
		var isEven = (Predicate<int>)DelegateFactory.CreateDelegate(typeof(Predicate<int>), L.GetFunction("is_even"));
		Console.WriteLine("is_even(3) = " + isEven(3) + ", is_even(4) = " + isEven(4));
		var descending = (Comparison<int>)DelegateFactory.CreateDelegate(typeof(Comparison<int>), L.GetFunction("descending"));
		var list = new List<int> { 3, 1, 5, 2 };
		// The sort order comes entirely from the Lua descending function.
		list.Sort(descending);
		Console.WriteLine("sorted by descending: " + string.Join(", ", list));
		// Unlike the three delegates before it, add is created with the counter table as an extra
		// argument.
		var add = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), L.GetFunction("add"), L.GetTable("counter"));
		add(2);
		add(5);

		// greet and add are removed by passing themselves. isEven and descending are removed by
		// passing a freshly fetched LuaFunction of the same name.
		greet = (Action<string>)DelegateFactory.RemoveDelegate(greet, greet);
		isEven = (Predicate<int>)DelegateFactory.RemoveDelegate(isEven, L.GetFunction("is_even"));
		descending = (Comparison<int>)DelegateFactory.RemoveDelegate(descending, L.GetFunction("descending"));
		add = (Action<int>)DelegateFactory.RemoveDelegate(add, add);
		L.Collect();
		// "no delegates left" prints only when all four removals gave null.
		Console.WriteLine("after removal: " + (greet == null && isEven == null && descending == null && add == null ? "no delegates left" : "delegates left"));
		// The null-conditional calls do nothing for a delegate that removal turned to null.
		greet?.Invoke("host");
		add?.Invoke(1);
	}
}
