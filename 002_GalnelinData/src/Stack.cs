/*
 * Runs a last-in first-out stack of one exact runtime type over a doubly linked chain whose head
 * is the top. Push adds a Copy at the head and Pop takes it back from there. The first Push into
 * an empty stack calls Configure, which records a blank prototype and the item type, and items of
 * other types are refused with a warning. Store walks from the bottom, so Load and Copy, which
 * push in that order, leave the same item on top.
 */
using Galnelin.Core;
using System;
using System.IO;

namespace Galnelin.Data {
	public sealed class Stack: object, Datum, Structure {
		/// <summary>
		/// Blank prototype whose Clone gives Load an object to read each item into.
		/// </summary>
		private object dataClone;
		private Type dataType;
		private StackNode head;
		private StackNode tail;
		private int length;

		public Stack () : base () {
			this.Initialize();
			return;
		}

		public void Initialize () {
			this.dataClone = null;
			this.head = null;
			this.length = 0;
			this.tail = null;
		}

		public void Nullify () {
			StackNode node = this.head;
			while (node != null) {
				((Datum)node.data).Nullify();
				node = node.next;
				if (node != null) {
					node.prev.next = null;
					node.prev = null;
				};
			};
			this.dataClone = null;
			this.head = null;
			this.length = 0;
			this.tail = null;
		}

		public void Load (BinaryReader br) {
			object datum;
			int index;
			// Zeroing length makes the first Push reconfigure, and its Nullify drops the old nodes
			// still reachable from head.
			this.length = 0;
			int size = br.ReadInt32();
			index = 1;
			while (index <= size) {
				datum = ((Datum)((Datum)this.dataClone).Clone());
				((Datum)datum).Load(br);
				this.Push(datum);
				index++;
			};
		}

		public void Push (object datum) {
			checked {
				if (datum != null) {
					// An empty stack takes its prototype and type from this item.
					if (this.length <= 0) {
						this.Configure(datum);
					};
					if (this.dataType.Equals(datum.GetType())) {
						int next;
						StackNode node = (new StackNode());
						node.data = ((Datum)((Datum)datum).Copy());
						if (this.length > 0) {
							this.head.prev = node;
							node.next = this.head;
						}
						else {
							this.tail = node;
							this.length = 0;
						};
						this.head = node;
						next = this.length + 1;
						this.length = next;
					}
					else {
						Log.WarningMessage(29, 19, "Data.Stack.Push");
					};
				}
				else {
					Log.WarningMessage(28, 19, "Data.Stack.Push");
				};
			}
		}

		public void Store (BinaryWriter bw) {
			int index;
			int size = this.length;
			bw.Write(size);
			// Starting at the tail writes the bottom item first, so Load pushes it first and the
			// last item read ends on top.
			StackNode node = this.tail;
			index = 1;
			while (index <= checked(this.length)) {
				((Datum)node.data).Store(bw);
				node = node.prev;
				index++;
			};
			bw.Flush();
		}

		public object Clone () {
			object value;
			Stack stack = (new Stack());
			value = stack;
			object result = value;
			return result;
		}

		/// <summary>
		/// Pushing from the bottom up leaves the same item on top; each Push stores another Copy.
		/// </summary>
		public object Copy () {
			object value;
			checked {
				int index;
				Stack stack = (new Stack());
				StackNode node;
				if (this.tail != null) {
					node = this.tail;
					index = 1;
					while (index <= this.length) {
						stack.Push(node.data);
						node = node.prev;
						index++;
					};
				};
				value = stack;
			}
			;
			object result = value;
			return result;
		}

		public void Configure (object clone) {
			if (clone != null) {
				this.Nullify();
				this.dataClone = ((Datum)((Datum)clone).Clone());
				this.dataType = clone.GetType();
			}
			else {
				Log.WarningMessage(26, 19, "Data.Stack.Configure");
			};
		}

		public Type Contains () {
			Type value;
			value = this.dataType;
			Type result = value;
			return result;
		}

		public int Length () {
			int value;
			value = this.length;
			int result = value;
			return result;
		}

		/// <summary>
		/// Removes the top item and hands back the stored object without nullifying it; an empty
		/// stack returns null. Example: after pushing A then B, Pop returns B.
		/// </summary>
		public object Pop () {
			object value;
			checked {
				StackNode node;
				object datum;
				node = this.head;
				if (this.length == 1) {
					datum = node.data;
					node.data = null;
					this.head = null;
					this.tail = null;
					this.length--;
				}
				else if (this.length > 1) {
					datum = node.data;
					node.data = null;
					this.head = node.next;
					this.head.prev = null;
					node.next = null;
					this.length--;
				}
				else {
					datum = null;
				};
				value = datum;
			}
			;
			object result = value;
			return result;
		}
	}
}
