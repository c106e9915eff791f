/*
 * Runs a first-in first-out queue of one exact runtime type over a doubly linked chain. Push adds
 * a Copy at the head and Pop takes from the tail. The first Push into an empty queue calls
 * Configure, which records a blank prototype and the item type, and items of other types are
 * refused with a warning. Store walks from tail to head, oldest first, so Load and Copy, which
 * push in that order, rebuild the same order.
 */
using Galnelin.Core;
using System;
using System.IO;

namespace Galnelin.Data {
	public sealed class Queue: object, Datum, Structure {
		/// <summary>
		/// Blank prototype whose Clone gives Load an object to read each item into.
		/// </summary>
		private object dataClone;
		private Type dataType;
		private QueueNode head;
		private QueueNode tail;
		private int length;

		public Queue () : base () {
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
			QueueNode node = this.head;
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
					// An empty queue takes its prototype and type from this item.
					if (this.length <= 0) {
						this.Configure(datum);
					};
					if (this.dataType.Equals(datum.GetType())) {
						int next;
						QueueNode node = (new QueueNode());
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
						Log.WarningMessage(29, 19, "Data.Queue.Push");
					};
				}
				else {
					Log.WarningMessage(28, 19, "Data.Queue.Push");
				};
			}
		}

		public void Store (BinaryWriter bw) {
			int index;
			int size = this.length;
			bw.Write(size);
			// Starting at the tail writes the oldest item first, so Load pushes it first and it is
			// popped first again.
			QueueNode node = this.tail;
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
			Queue queue = (new Queue());
			value = queue;
			object result = value;
			return result;
		}

		/// <summary>
		/// Pushing from the tail forward keeps the original order; each Push stores another Copy.
		/// </summary>
		public object Copy () {
			object value;
			checked {
				int index;
				Queue queue = (new Queue());
				QueueNode node;
				if (this.tail != null) {
					node = this.tail;
					index = 1;
					while (index <= this.length) {
						queue.Push(node.data);
						node = node.prev;
						index++;
					};
				};
				value = queue;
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
				Log.WarningMessage(26, 19, "Data.Queue.Configure");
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
		/// Removes the oldest item and hands back the stored object without nullifying it; an empty
		/// queue returns null. Example: after pushing A then B, Pop returns A and leaves B as both
		/// head and tail.
		/// </summary>
		public object Pop () {
			object value;
			checked {
				QueueNode node;
				object datum;
				node = this.tail;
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
					this.tail = node.prev;
					this.tail.next = null;
					node.prev = null;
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
