/*
 * Tests for the library module of point operators and for the second Queue, both reached through
 * the Lib extern alias. Each operator prints a line with its own signature when called, so Console
 * captures the output and strips the modules' greeting lines before comparing. The queue test
 * feeds Cell items and gives the loading queue a Cell prototype before it reads.
 */
extern alias Lib;
using System;
using System.IO;
using Xunit;
using Library = Lib::Galnelin.Library;
using LibData = Lib::Galnelin.Data;

namespace Galnelin.Tests
{
	// An item of the caller's own, as 003's Queue takes them.
	class Cell : LibData.Datum
	{
		public int value;
		public void Initialize() => value = 0;
		public void Load(BinaryReader br) => value = br.ReadInt32();
		public void Store(BinaryWriter bw) => bw.Write(value);
		public object Clone() => new Cell();
		public object Copy() => new Cell { value = value };
	}

	public class LibraryTests
	{
		/// <summary>
		/// Runs the action with console output redirected, restores the console even on an
		/// exception, and drops the module greetings.
		/// </summary>
		static string Console(Action run)
		{
			var console = new StringWriter();
			TextWriter old = System.Console.Out;
			System.Console.SetOut(console);
			try { run(); } finally { System.Console.SetOut(old); }
			return console.ToString().Replace("Module Unit is here!\n", "").Replace("Module UserLibrary is here!\n", "");
		}

		static Library.Point P(int x, int y) => new Library.Point { x = x, y = y };

		[Fact]
		public void PointOperatorsAreTracedAndPrint()
		{
			Library.Point a = P(1, 2), b = P(10, 20), sum = null, diff = null;
			bool same = true, differ = false;
			Library.Point3D c = new Library.Point3D { x = 1, y = 2, z = 3 };
			string text = Console(() =>
			{
				sum = Library.op_Addition(a, b);
				diff = Library.op_Subtraction(b, a);
				same = Library.op_Equality(a, b);
				differ = Library.op_Inequality(a, b);
				// op_Assign copies b's coordinates into a, so a reads (10, 20).
				Library.op_Assign(ref a, b);
				c = Library.op_Addition(c, c);
				sum.print();
				c.print();
			});
			Assert.Equal(" (operator \"+\" (a,b:Point):Point;) \n (operator \"-\" (a,b:Point):Point;) \n (operator \"=\" (a,b:Point):boolean;) \n"
				+ " (operator \"#\" (a,b:Point):boolean;) \n (operator \":=\" (var a:Point; b:Point);) \n (operator \"+\" (a,b:Point3D):Point3D;) \n"
				+ "( 11, 22)(  2,  4,  6)", text);
			Assert.Equal((9, 18), (diff.x, diff.y));
			Assert.False(same);
			Assert.True(differ);
			Assert.Equal((10, 20), (a.x, a.y));
			// The addition overflows int and throws, so it must be running in a checked context.
			Assert.Throws<OverflowException>(() => Console(() => Library.op_Addition(P(int.MaxValue, 0), P(1, 0))));
		}

		[Fact]
		public void GroupAssignmentCopiesFieldByField()
		{
			var a = new UserLibrary.GroupOfPoints();
			var b = new UserLibrary.GroupOfPoints();
			// Group assignment keeps the target object and its Point objects and copies values
			// into them.
			UserLibrary.GroupOfPoints before = a;
			Library.Point ax = a.x;
			b.x = P(1, 2);
			b.p.z = 7;
			string text = Console(() => { UserLibrary.op_Assign(ref a, b); a.print(); });
			Assert.Same(before, a);
			Assert.Same(ax, a.x);
			Assert.StartsWith(" (operator \":=\" (var a:GroupOfPoints; b:GroupOfPoints);) \n", text);
			// b.y was never set, so a.y prints as (0, 0).
			Assert.EndsWith("[(  1,  2), (  0,  0) at (  0,  0,  7)]", text);
		}

		[Fact]
		public void TheOtherQueuePushesPopsStoresAndLoads()
		{
			var q = new LibData.Queue();
			Assert.Null(q.Pop());
			var first = new Cell { value = 1 };
			q.Push(first);
			q.Push(new Cell { value = 2 });
			q.Push(null);
			// Changing the item after Push leaves the queued value at 1, so Push stored a copy.
			first.value = 9;
			Assert.Equal(2, q.Length());
			var ms = new MemoryStream();
			q.Store(new BinaryWriter(ms));
			var back = new LibData.Queue();
			// ContainerFor hands the queue a prototype Cell before Load.
			back.ContainerFor(new Cell());
			ms.Position = 0;
			back.Load(new BinaryReader(ms));
			Assert.Equal(1, ((Cell)q.Pop()).value);
			Assert.Equal(new[] { 1, 2 }, new[] { ((Cell)back.Pop()).value, ((Cell)back.Pop()).value });
			Assert.Equal(0, back.Length());
		}
	}
}
