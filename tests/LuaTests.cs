/*
 * Tests DelegateFactory by turning named Lua globals into typed .NET delegates on a fresh LuaState
 * per test, then checking effects by reading Lua globals back through getter functions. Lua()
 * registers the factory and runs the chunk, and Make picks either the plain or the self-bound
 * CreateDelegate overload. The tests also cover wrapper reuse, RemoveDelegate on multicast chains,
 * a delegate type that was never registered, and the host Lua command.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Xunit;

public class LuaTests
{
	static LuaState Lua(string chunk)
	{
		// Register runs before every state is built, so delegates can be made whichever test runs
		// first.
		DelegateFactory.Register();
		var L = new LuaState();
		L.DoString(chunk);
		return L;
	}

	static T Make<T>(LuaState L, string name, LuaTable self = null) where T : Delegate
	{
		// With a table, the table becomes the Lua function's first argument: above(4) runs as
		// above(t, 4), so 4 > 3 is true.
		return (T)(self == null ? DelegateFactory.CreateDelegate(typeof(T), L.GetFunction(name)) : DelegateFactory.CreateDelegate(typeof(T), L.GetFunction(name), self));
	}

	[Fact]
	public void ActionCallsLuaWithItsString()
	{
		var L = Lua("function f(s) got = s end function get() return got end");
		Make<Action<string>>(L, "f")("hello");
		// The Action returns nothing, so the stored value is read back through a second Lua
		// function.
		Assert.Equal("hello", L.GetFunction("get").Invoke<string>());
	}

	[Fact]
	public void SelfFormPassesTableFirst()
	{
		var L = Lua("t = { limit = 3 } function above(self, n) return n > self.limit end");
		var above = Make<Predicate<int>>(L, "above", L.GetTable("t"));
		Assert.True(above(4));
		// 3 > 3 is false, so the limit itself is not above.
		Assert.False(above(3));
	}

	[Fact]
	public void PredicateAndComparisonGiveLuaResults()
	{
		var L = Lua("function even(n) return n % 2 == 0 end function desc(a, b) return b - a end");
		var even = Make<Predicate<int>>(L, "even");
		Assert.True(even(4));
		Assert.False(even(3));
		var list = new List<int> { 1, 3, 2 };
		// desc returns b - a, so desc(1, 3) is 2, which is positive and puts 1 after 3; the list
		// ends up in descending order.
		list.Sort(Make<Comparison<int>>(L, "desc"));
		Assert.Equal(new[] { 3, 2, 1 }, list);
	}

	[Fact]
	public void SameFunctionGetsSameWrapper()
	{
		var L = Lua("t = {} function f(n) end");
		var a = Make<Action<int>>(L, "f");
		// Creating from the same function with no table returns the same Target, while a
		// self-bound wrapper is separate but is itself reused for the same table.
		Assert.Same(a.Target, Make<Action<int>>(L, "f").Target);
		var s = Make<Action<int>>(L, "f", L.GetTable("t"));
		Assert.NotSame(a.Target, s.Target);
		Assert.Same(s.Target, Make<Action<int>>(L, "f", L.GetTable("t")).Target);
	}

	[Fact]
	public void RemovingOneEntryLeavesTheOther()
	{
		var L = Lua("n = 0 function a() n = n + 1 end function b() n = n + 10 end function get() return n end");
		Action both = Make<Action>(L, "a") + Make<Action>(L, "b");
		// RemoveDelegate is given the Lua function here, not a delegate; only b's entry stays, so
		// n goes from 0 to 10.
		var rest = (Action)DelegateFactory.RemoveDelegate(both, L.GetFunction("a"));
		rest();
		Assert.Equal(10, L.GetFunction("get").Invoke<int>());
		// Removing the last entry of the chain gives null.
		Assert.Null(DelegateFactory.RemoveDelegate(rest, Make<Action>(L, "b")));
	}

	[Fact]
	public void UnregisteredTypeThrowsAndNoFunctionDoesNothing()
	{
		var L = Lua("function f() return 1 end");
		// Func<int> was never registered, so creation throws, and the message names the type in C#
		// generic syntax.
		var e = Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Func<int>), L.GetFunction("f")));
		Assert.Contains("System.Func<System.Int32>", e.Message);
		// With no Lua function given, the predicate still runs and answers false.
		Assert.False(((Predicate<int>)DelegateFactory.CreateDelegate(typeof(Predicate<int>)))(2));
	}

	[Fact]
	public void HostCommandWithoutAFunctionStillRemovesEveryDelegate()
	{
		string file = System.IO.Path.Combine(TestEnv.Setup(), "no_greet.lua");
		// The script defines the functions the command uses, except a greet function.
		System.IO.File.WriteAllText(file, "function is_even(n) return n % 2 == 0 end function descending(a, b) return b - a end counter = { name = 'c', total = 0 } function add(self, n) end");
		// The command's console output is captured through TestEnv.Log.
		Assert.Contains("after removal: no delegates left", TestEnv.Log(() => LuaCommand.Lua(new[] { file })));
	}
}
