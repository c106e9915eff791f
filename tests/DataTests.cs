/*
 * Tests for the keyed and unkeyed containers: write-once Key values, a first-in-first-out Queue, a
 * last-in-first-out Stack, an ordered List with a cursor and a height-balanced Tree with a movable
 * rider. Integration Datum records act as the items, and K, Item and Soln make and read them.
 * RoundTrip stores one container and loads it into another that Configure has first given a
 * prototype item, so the loader knows what to read. The tree checks compare a recursive in-order
 * walk against a SortedSet after every random insert or delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galnelin.Core;
using Galnelin.Data;
using Xunit;
using static Galnelin.Tests.Support;
using Integrals = Galnelin.Math.Integrals;

namespace Galnelin.Tests
{
	public class DataTests
	{
		/// <summary>
		/// A key accepts only its first Set, so it is set once here.
		/// </summary>
		static Keys.Key K(long k)
		{
			var key = new Keys.Key(0);
			key.Set(k);
			return key;
		}

		static Integrals.Datum Item(double soln)
		{
			var d = new Integrals.Datum();
			d.soln.Set(soln);
			return d;
		}

		static double Soln(object d) => ((Integrals.Datum)d).soln.Get();

		/// <summary>
		/// Configure must come before Load so the target container knows which item type to
		/// rebuild.
		/// </summary>
		static T RoundTrip<T>(Datum store, T into) where T : Structure
		{
			into.Configure(new Integrals.Datum());
			WriteThenRead("container", store.Store, into.Load);
			return into;
		}

		[Fact]
		public void KeysAreWriteOnceParseTypesetCompareAndStore()
		{
			string log = OpenLog();
			Keys.Key k = K(1234567);
			// The second Set is ignored and logs WARNING 025, so the key keeps 1234567.
			k.Set(5);
			Assert.Equal(1234567, k.Get());
			Assert.Contains("WARNING 025: Once set, a key cannot be reset", Read(log));
			// Typeset groups digits in threes with commas.
			Assert.Equal("1,234,567", k.Typeset());
			var p = new Keys.Key(0);
			p.Parse("  42 rest");
			Assert.Equal(42, p.Get());
			Assert.True(Keys.op_LessThan(p, k) && Keys.op_GreaterThanOrEqual(k, p) && Keys.op_Inequality(p, k));
			var big = new Keys.Key(0);
			// The test expects ulong.MaxValue to be stored as long.MinValue.
			Keys.op_Assign(ref big, ulong.MaxValue);
			Assert.Equal(long.MinValue, big.Get());
			var back = new Keys.Key(0);
			WriteThenRead("key", k.Store, br => back.Load(br));
			Assert.True(Keys.op_Equality(back, k));
		}

		[Fact]
		public void QueueIsFirstInFirstOut()
		{
			var q = new Queue();
			Integrals.Datum a = Item(1);
			q.Push(a);
			q.Push(Item(2));
			q.Push(Item(3));
			// Changing the item after Push leaves the queued value at 1, so the queue holds its
			// own copy.
			a.soln.Set(9);
			// Copy yields an independent queue: popping the original later leaves the copy's three
			// items in place.
			var copy = (Queue)q.Copy();
			Assert.Equal(1.0, Soln(q.Pop()));
			Assert.Equal(2, q.Length());
			q = RoundTrip(q, (Queue)q.Clone());
			Assert.Equal(new[] { 2.0, 3.0 }, new[] { Soln(q.Pop()), Soln(q.Pop()) });
			Assert.Equal(3, copy.Length());
			Assert.Equal(1.0, Soln(copy.Pop()));
		}

		[Fact]
		public void StackIsLastInFirstOut()
		{
			var s = new Stack();
			for (int i = 1; i <= 3; i++) s.Push(Item(i));
			var copy = (Stack)s.Copy();
			Assert.Equal(3.0, Soln(s.Pop()));
			s = RoundTrip(s, (Stack)s.Clone());
			Assert.Equal(new[] { 2.0, 1.0 }, new[] { Soln(s.Pop()), Soln(s.Pop()) });
			Assert.Equal(new[] { 3.0, 2.0, 1.0 }, new[] { Soln(copy.Pop()), Soln(copy.Pop()), Soln(copy.Pop()) });
		}

		[Fact]
		public void QueueAndStackRefuseTheWrongTypeOrNullAndPopNullWhenEmpty()
		{
			string log = OpenLog();
			var q = new Queue();
			var s = new Stack();
			Assert.Null(q.Pop());
			Assert.Null(s.Pop());
			q.Push(Item(1));
			// The first push fixes the item type at Datum, so a DatumArray is refused; a null is
			// refused as well.
			q.Push(new Integrals.DatumArray());
			q.Push(null);
			s.Push(Item(1));
			s.Push(new Integrals.DatumArray());
			Assert.Equal(1, q.Length());
			Assert.Equal(1, s.Length());
			// Contains reports the item type that the container holds.
			Assert.Equal(typeof(Integrals.Datum), q.Contains());
			string text = Read(log);
			Assert.Contains("WARNING 029: The object supplied was of the wrong type\n        019: The requested procedure was not executed\noccurred at: Data.Queue.Push.", text);
			Assert.Contains("WARNING 028: The object supplied was nil", text);
			Assert.Contains("occurred at: Data.Stack.Push.", text);
		}

		/// <summary>
		/// Moves the cursor home, then calls Next until it reports no move, collecting each item on
		/// the way.
		/// </summary>
		static List<double> Walk(List l)
		{
			var r = new List<double>();
			bool moved = true;
			l.Home();
			for (r.Add(Soln(l.GetData())); moved;)
			{
				l.Next(ref moved);
				if (moved) r.Add(Soln(l.GetData()));
			}
			return r;
		}

		[Fact]
		public void ListKeepsKeyOrderWithItsCursor()
		{
			var l = new List();
			bool ok = false;
			// Keys are inserted out of order, but the walk yields them in key order.
			foreach (long k in new long[] { 3, 1, 2, 5 }) l.Insert(Item(k), K(k), ref ok);
			Assert.Equal(new[] { 1.0, 2, 3, 5 }, Walk(l));
			l.Find(K(3), ref ok);
			Assert.True(ok);
			// After Find places the cursor on key 3, Previous moves it to key 2.
			l.Previous(ref ok);
			Assert.Equal(2, l.GetKey().Get());
			l.Find(K(4), ref ok);
			Assert.False(ok);
			l.Update(Item(30), K(3), ref ok);
			// Updating the absent key 4 inserts it, as the final walk (2, 30, 4) shows.
			l.Update(Item(4), K(4), ref ok);
			l.Delete(K(1), ref ok);
			Assert.True(ok);
			l.Delete(K(5), ref ok);
			// Deleting the absent key 9 reports false.
			l.Delete(K(9), ref ok);
			Assert.False(ok);
			Assert.Equal(new[] { 2.0, 30, 4 }, Walk(l));
			Assert.Equal(new[] { 2.0, 30, 4 }, Walk((List)l.Copy()));
			List back = RoundTrip(l, (List)l.Clone());
			Assert.Equal(new[] { 2.0, 30, 4 }, Walk(back));
			back.Home();
			Assert.Equal(2, back.GetKey().Get());
			// Loading a stored empty list replaces the contents of back, so key 2 is no longer
			// found.
			WriteThenRead("container", new List().Store, back.Load);
			back.Find(K(2), ref ok);
			Assert.False(ok);
		}

		[Fact]
		public void ListRefusesADuplicateKey()
		{
			string log = OpenLog();
			var l = new List();
			bool ok = false;
			l.Insert(Item(1), K(1), ref ok);
			l.Insert(Item(2), K(1), ref ok);
			Assert.False(ok);
			Assert.Equal(1, l.Length());
			Assert.Contains("WARNING 031", Read(log));
		}

		// Walks the subtree under the tree's rider in key order; returns its height and checks that
		// the two sides of every node differ by at most one level.
		static int Walk(Tree t, List<long> keys)
		{
			bool moved = false;
			int left = 0, right = 0;
			t.Left(ref moved);
			// Previous returns the rider to this node after walking its left subtree.
			if (moved) { left = Walk(t, keys); t.Previous(); }
			keys.Add(t.GetKey().Get());
			Assert.Equal((double)t.GetKey().Get(), Soln(t.GetData()));
			t.Right(ref moved);
			if (moved) { right = Walk(t, keys); t.Previous(); }
			Assert.InRange(left - right, -1, 1);
			return 1 + System.Math.Max(left, right);
		}

		static List<long> InOrder(Tree t, out int depth)
		{
			var keys = new List<long>();
			t.Home();
			// An empty tree has depth 0 and no walk is made.
			depth = t.Entries() == 0 ? 0 : Walk(t, keys);
			return keys;
		}

		[Fact]
		public void TreeStaysHeightBalanced()
		{
			var t = new Tree();
			bool ok = false;
			// Seven ascending keys still give height 3, since rebalancing keeps the tree complete:
			// ⌈log₂ 8⌉ = 3.
			for (int k = 1; k <= 7; k++) t.Insert(Item(k), K(k), ref ok);
			Assert.Equal(new long[] { 1, 2, 3, 4, 5, 6, 7 }, InOrder(t, out int depth));
			Assert.Equal(3, depth);
			Assert.Equal(3, t.Height());
			t.Find(K(6), ref ok);
			Assert.True(ok);
			t.Update(Item(6), K(6), ref ok);
			t.Find(K(8), ref ok);
			Assert.False(ok);

			var rnd = new Random(3);
			var present = new SortedSet<long>();
			t = new Tree();
			// 400 random operations on keys 1..59, about a third of them deletes; ok must match
			// whether the SortedSet changed.
			for (int i = 0; i < 400; i++)
			{
				long k = rnd.Next(1, 60);
				if (rnd.Next(3) == 0)
				{
					t.Delete(K(k), ref ok);
					Assert.Equal(present.Remove(k), ok);
				}
				else
				{
					t.Insert(Item(k), K(k), ref ok);
					Assert.Equal(present.Add(k), ok);
				}
				Assert.Equal(present, InOrder(t, out depth));
				Assert.Equal(present.Count, t.Entries());
			}
		}

		[Fact]
		public void TreeDeleteNullifiesOnlyTheRemovedItem()
		{
			var t = new Tree();
			bool ok = false;
			var removed = new List<Integrals.DatumArray>();
			foreach (long k in new long[] { 50, 30, 70, 20, 40 })
			{
				var d = new Integrals.DatumArray();
				d.soln = Arrays.ArrayReal64ToArray(new double[] { k });
				t.Insert(d, K(k), ref ok);
			}
			t.Find(K(30), ref ok);
			var item30 = (Integrals.DatumArray)t.GetData();
			// Deleting key 30 empties that item's vector while the remaining items keep their
			// values.
			t.Delete(K(30), ref ok);
			Assert.True(ok);
			Assert.Equal(0, item30.soln.Length());
			foreach (long k in new long[] { 20, 40, 50, 70 })
			{
				t.Find(K(k), ref ok);
				Assert.Equal((double)k, ((Integrals.DatumArray)t.GetData()).soln[1].Get());
			}
		}

		[Fact]
		public void TreeCopiesStoresAndLoads()
		{
			var t = new Tree();
			bool ok = false, moved = false;
			// Inserting 2, 1, 3, 4 leaves 2 at the root with 3 to its right.
			foreach (long k in new long[] { 2, 1, 3, 4 }) t.Insert(Item(k), K(k), ref ok);
			t.Home();
			t.Right(ref moved);
			Assert.Equal(3, t.GetKey().Get());
			t.Previous();
			Assert.Equal(2, t.GetKey().Get());
			Assert.Equal(new long[] { 1, 2, 3, 4 }, InOrder((Tree)t.Copy(), out _));
			Tree back = RoundTrip(t, (Tree)t.Clone());
			Assert.Equal(new long[] { 1, 2, 3, 4 }, InOrder(back, out int depth));
			Assert.Equal(3, depth);
			// Loading a stored empty tree clears back.
			WriteThenRead("container", new Tree().Store, back.Load);
			back.Find(K(2), ref ok);
			Assert.False(ok);
		}
	}
}
