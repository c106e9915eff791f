/*
 * Keeps items of one exact runtime type in a doubly linked chain sorted by ascending key, with no
 * duplicate keys, plus a cursor that Find, Next and Previous move and GetData, GetKey and Update
 * read. The first Insert into an empty list calls Configure, which records a blank prototype and
 * the item type. After that, items of another type are refused with a warning. Stored items are
 * Copy results, and Delete, Update and Nullify call Nullify on the items they drop.
 */
using Galnelin.Core;
using System;
using System.IO;

namespace Galnelin.Data {
	public sealed class List: object, Datum, Structure {
		/// <summary>
		/// Blank prototype whose Clone gives Load an object to read each record into.
		/// </summary>
		private object dataClone;
		/// <summary>
		/// Exact runtime type every item must have; Nullify leaves it set.
		/// </summary>
		private Type dataType;
		private ListNode home;
		/// <summary>
		/// Cursor node; Home points it at home, so it is null whenever the list is empty.
		/// </summary>
		private ListNode rider;
		private int length;

		public List () : base () {
			this.Initialize();
			return;
		}

		public void Initialize () {
			this.dataClone = null;
			this.home = null;
			this.length = 0;
			this.rider = null;
		}

		/// <summary>
		/// Nullifies each item from home on and cuts each back link as it goes, then leaves an
		/// empty list with no prototype.
		/// </summary>
		public void Nullify () {
			ListNode node = this.home;
			while (node != null) {
				((Datum)node.data).Nullify();
				node = node.next;
				if (node != null) {
					node.prev.next = null;
					node.prev = null;
				};
			};
			this.dataClone = null;
			this.home = null;
			this.length = 0;
			this.rider = null;
		}

		/// <summary>
		/// Needs a prototype from an earlier Configure or Insert. The old nodes are dropped and
		/// length is zeroed, so the first Insert reconfigures. Store writes keys in ascending
		/// order, so each Insert walks to the end and appends.
		/// </summary>
		public void Load (BinaryReader br) {
			object datum;
			int index;
			int size;
			Keys.Key key;
			bool success = false;
			key = (new Keys.Key(0));
			// Clearing home first means the Configure run by the first Insert has no old nodes to
			// nullify.
			this.length = 0;
			this.home = null;
			this.rider = null;
			// Each record is the item followed by its key, matching what Store writes.
			size = br.ReadInt32();
			index = 1;
			while (index <= size) {
				datum = ((Datum)((Datum)this.dataClone).Clone());
				((Datum)datum).Load(br);
				key.Initialize();
				key.Load(br);
				this.Insert(datum, key, ref success);
				index++;
			};
		}

		public void Insert (object datum, Keys.Key key, ref bool success) {
			checked {
				ListNode node = null;
				ListNode prev;
				ListNode next;
				object copy;
				if (datum != null) {
					// An empty list takes its prototype and type from this item.
					if (this.length <= 0) {
						this.Configure(datum);
					};
					if (this.dataType.Equals(datum.GetType())) {
						node = (new ListNode());
						if (this.length == 0) {
							this.home = node;
							this.rider = node;
							success = true;
						}
						else {
							// Home is tested first so the walk below always has a prev node.
							// Example: with keys 2, 5, 9, key 1 becomes home, key 6 is linked
							// between 5 and 9, and key 5 is refused.
							if (Keys.op_LessThan(key, this.home.key)) {
								node.next = this.home;
								this.home.prev = node;
								this.home = node;
								success = true;
							}
							else if (Keys.op_Equality(key, this.home.key)) {
								success = false;
								Log.WarningMessage(31, 19, "Data.List.Insert");
							}
							else {
								prev = this.home;
								next = this.home.next;
								while (true) {
									if (next == null) {
										prev.next = node;
										node.prev = prev;
										success = true;
										break;
									}
									else if (Keys.op_LessThan(key, next.key)) {
										prev.next = node;
										next.prev = node;
										node.prev = prev;
										node.next = next;
										success = true;
										break;
									}
									else if (Keys.op_Equality(key, next.key)) {
										success = false;
										Log.WarningMessage(31, 19, "Data.List.Insert");
										break;
									}
									else {
										prev = next;
										next = next.next;
									};
								};
							};
						};
					}
					else {
						success = false;
						Log.WarningMessage(29, 19, "Data.List.Insert");
					};
				}
				else {
					success = false;
					Log.WarningMessage(28, 19, "Data.List.Insert");
				};
				// The copy and key are attached only once the node is linked, so a rejected item
				// is never copied and length counts only linked nodes.
				if (success == true) {
					copy = ((Datum)((Datum)datum).Copy());
					node.data = ((Datum)copy);
					node.key = key;
					this.length += 1;
				};
			}
		}

		/// <summary>
		/// Writes the count, then each item and its key along next, which is ascending key order.
		/// </summary>
		public void Store (BinaryWriter bw) {
			int index;
			int size = this.length;
			bw.Write(size);
			ListNode node = this.home;
			index = 1;
			while (index <= checked(this.length)) {
				((Datum)node.data).Store(bw);
				node.key.Store(bw);
				node = node.next;
				index++;
			};
			bw.Flush();
		}

		/// <summary>
		/// Returns a new empty list with no prototype, unlike Copy.
		/// </summary>
		public object Clone () {
			object value;
			List list = (new List());
			value = list;
			object result = value;
			return result;
		}

		/// <summary>
		/// Each item is inserted in order, so the new list configures itself from the first one and
		/// stores a Copy result of every item.
		/// </summary>
		public object Copy () {
			object value;
			checked {
				int index;
				List list = (new List());
				ListNode node;
				bool success = false;
				if (this.home != null) {
					node = this.home;
					index = 1;
					while (index <= this.length) {
						list.Insert(node.data, node.key, ref success);
						node = node.next;
						index++;
					};
				};
				value = list;
			}
			;
			object result = value;
			return result;
		}

		/// <summary>
		/// Empties the list through Nullify before recording the prototype and type; a null clone
		/// only logs a warning.
		/// </summary>
		public void Configure (object clone) {
			if (clone != null) {
				this.Nullify();
				this.dataClone = ((Datum)((Datum)clone).Clone());
				this.dataType = clone.GetType();
			}
			else {
				Log.WarningMessage(26, 19, "Data.List.Configure");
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
		/// Find leaves the rider on the match, which is then unlinked according to its place: sole
		/// node, one of two, home, last or middle. A missing key leaves success false and the list
		/// unchanged.
		/// </summary>
		public void Delete (Keys.Key key, ref bool success) {
			this.Find(key, ref success);
			if (success == true) {
				// The sole node has no links, so clearing home is enough; Home below then sets the
				// rider to null.
				if (this.length == 1) {
					this.home = null;
				}
				else if (this.length == 2) {
					if (ListNode.ReferenceEquals(this.rider, this.home)) {
						this.home = this.rider.next;
						this.home.prev = null;
						this.rider.next = null;
					}
					else {
						this.home.next = null;
						this.rider.prev = null;
					};
				}
				else if (ListNode.ReferenceEquals(this.rider, this.home)) {
					this.home = this.rider.next;
					this.home.prev = null;
					this.rider.next = null;
				}
				else if (this.rider.next == null) {
					this.rider.prev.next = null;
					this.rider.prev = null;
				}
				else {
					this.rider.prev.next = this.rider.next;
					this.rider.next.prev = this.rider.prev;
					this.rider.next = null;
					this.rider.prev = null;
				};
				((Datum)this.rider.data).Nullify();
				this.length = checked(this.length - 1);
				this.Home();
			};
		}

		/// <summary>
		/// On a match the rider stays there; passing the key or reaching the end sends it back to
		/// home. Example: with keys 2, 5, 9, key 6 steps past 2 and 5, stops at 9 because 6 is
		/// smaller, and reports not found.
		/// </summary>
		public void Find (Keys.Key key, ref bool found) {
			this.Home();
			found = false;
			while (true) {
				if (this.rider != null) {
					if (Keys.op_Equality(key, this.rider.key)) {
						found = true;
						break;
					}
					else {
						if (Keys.op_LessThan(key, this.rider.key)) {
							this.Home();
							break;
						}
						else {
							this.rider = this.rider.next;
						};
					};
				}
				else {
					this.Home();
					break;
				};
			};
		}

		public void Home () {
			this.rider = this.home;
		}

		/// <summary>
		/// Moved is false, with the cursor unchanged, at the last node or on an empty list.
		/// </summary>
		public void Next (ref bool moved) {
			if ((this.rider != null) && (this.rider.next != null)) {
				this.rider = this.rider.next;
				moved = true;
			}
			else {
				moved = false;
			};
		}

		public void Previous (ref bool moved) {
			if ((this.rider != null) && (this.rider.prev != null)) {
				this.rider = this.rider.prev;
				moved = true;
			}
			else {
				moved = false;
			};
		}

		/// <summary>
		/// Returns the stored item itself, not a copy.
		/// </summary>
		public object GetData () {
			object value;
			value = this.rider.data;
			object result = value;
			return result;
		}

		public Keys.Key GetKey () {
			Keys.Key value;
			value = this.rider.key;
			Keys.Key result = value;
			return result;
		}

		/// <summary>
		/// Replaces the found item with a Copy of datum after nullifying the old one. An absent key
		/// or a different type falls back to Insert, which adds the item or refuses it with a
		/// warning. A null rider means the list is empty, so Insert is called directly.
		/// </summary>
		public void Update (object datum, Keys.Key key, ref bool success) {
			checked {
				object copy;
				if ((this.rider != null) & (datum != null)) {
					this.Find(key, ref success);
					if ((success == true) && this.dataType.Equals(datum.GetType())) {
						((Datum)this.rider.data).Nullify();
						copy = ((Datum)((Datum)datum).Copy());
						this.rider.data = ((Datum)copy);
					}
					else {
						this.Insert(datum, key, ref success);
					};
				}
				else if (datum != null) {
					this.Insert(datum, key, ref success);
				}
				else {
					success = false;
					Log.WarningMessage(28, 19, "Data.List.Update");
				};
				this.Home();
			}
		}
	}
}
