/*
 * Keeps items of one exact runtime type in a height-balanced binary search tree keyed by Keys.Key,
 * with no duplicate keys and a cursor that Find, Left, Right and Previous move. Insert and Delete
 * recurse through Place and Remove using references to child links, so a rotation can replace a
 * subtree root inside its parent. The Grow and Shrink helpers keep each node's balance flag and
 * report whether the subtree height changed. The first Insert into an empty tree calls Configure
 * for the prototype and type. Store and Copy visit nodes level by level, so reinsertion meets each
 * parent before its children.
 */
using Galnelin.Core;
using System;
using System.IO;

namespace Galnelin.Data {
	public sealed partial class Tree: object, Datum, Structure {
		/// <summary>
		/// Blank prototype whose Clone gives Load an object to read each record into.
		/// </summary>
		private object dataClone;
		private Type dataType;
		/// <summary>
		/// Count of nodes; Height and the Store and Copy loops rely on it matching the tree.
		/// </summary>
		private int entries;
		private TreeNode rider;
		private TreeNode root;

		public Tree () : base () {
			this.Initialize();
			return;
		}

		public void Initialize () {
			this.dataClone = null;
			this.entries = 0;
			this.rider = null;
			this.root = null;
		}

		/// <summary>
		/// Calls Nullify on every item, each node before its children; links are left for
		/// RemoveLinks.
		/// </summary>
		private void NullifyNodes (TreeNode n) {
			if (n != null) {
				((Datum)n.data).Nullify();
				this.NullifyNodes(n.left);
				this.NullifyNodes(n.right);
			};
		}

		/// <summary>
		/// Clears the child links of every node at depth delLevel, counting the root as depth 1.
		/// </summary>
		private void RemoveLinks (TreeNode n, int atLevel, int delLevel) {
			checked {
				int next;
				if (n != null) {
					if (atLevel < delLevel) {
						next = atLevel + 1;
						this.RemoveLinks(n.left, next, delLevel);
						this.RemoveLinks(n.right, next, delLevel);
					}
					else {
						n.left = null;
						n.right = null;
					};
				};
			}
		}

		/// <summary>
		/// Links are cut level by level, starting one level deeper than Height and ending at the
		/// root, so each pass can still reach its level before any link above it is cut. Example:
		/// five entries give Height 3, so passes run for depths 4, 3, 2 and 1.
		/// </summary>
		public void Nullify () {
			checked {
				int success;
				int level;
				this.NullifyNodes(this.root);
				success = 1;
				level = (this.Height() + 1);
				while (level >= success) {
					this.RemoveLinks(this.root, success, level);
					level += -1;
				};
				this.dataClone = null;
				this.entries = 0;
				this.rider = null;
				this.root = null;
			}
		}

		/// <summary>
		/// Computes the height from the count alone, as the smallest h with entries at most 2^h -
		/// 1. Example: 5 entries fail the limits 1 and 3 and pass 7, giving 3; 0 entries give 0.
		/// </summary>
		public int Height () {
			int height;
			int level;
			if (this.entries == 0) {
				height = 0;
			}
			else {
				level = 1;
				height = 1;
				while (true) {
					if (this.entries <= checked((2 * level) - 1)) {
						break;
					};
					level = checked(2 * level);
					height = checked(height + 1);
				};
			};
			int result = height;
			return result;
		}

		/// <summary>
		/// Needs a prototype from an earlier Configure or Insert. The old root is dropped and
		/// entries is zeroed, so the first Insert reconfigures. Store writes level order, so each
		/// node is inserted after its parent.
		/// </summary>
		public void Load (BinaryReader br) {
			object datum;
			int index;
			int size;
			Keys.Key key;
			bool success = false;
			key = (new Keys.Key(0));
			// Clearing the root first means the Configure run by the first Insert has no old nodes
			// to nullify.
			this.entries = 0;
			this.root = null;
			this.rider = null;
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

		/// <summary>
		/// Copies the item into a new node before placing it, so a duplicate key discards the copy
		/// and logs a warning; null data and a differing type also fail with warnings. The count
		/// rises only on success, and the cursor returns to the root either way.
		/// </summary>
		public void Insert (object datum, Keys.Key key, ref bool success) {
			bool htChange;
			TreeNode newNode;
			object copy;
			if (datum != null) {
				// An empty tree takes its prototype and type from this item.
				if (this.entries <= 0) {
					this.Configure(datum);
				};
				if (this.dataType.Equals(datum.GetType())) {
					newNode = (new TreeNode());
					copy = ((Datum)((Datum)datum).Copy());
					newNode.data = ((Datum)copy);
					newNode.key = key;
					if (this.root == null) {
						this.root = newNode;
						this.rider = newNode;
						success = true;
					}
					else {
						htChange = false;
						success = false;
						this.Place(newNode, ref this.root, ref htChange, ref success);
						if (success == false) {
							Log.WarningMessage(31, 19, "Data.Tree.Insert");
						};
					};
				}
				else {
					success = false;
					Log.WarningMessage(29, 19, "Data.Tree.Insert");
				};
			}
			else {
				success = false;
				Log.WarningMessage(28, 19, "Data.Tree.Insert");
			};
			if (success == true) {
				this.entries += 1;
			};
			this.Home();
		}

		/// <summary>
		/// Writes the nodes found at depth storeAt from left to right, each as item then key,
		/// adding one to stored per node.
		/// </summary>
		private void StoreNode (BinaryWriter bw, TreeNode n, int at, int storeAt, ref int stored) {
			checked {
				int next;
				if (n != null) {
					if (at < storeAt) {
						next = at + 1;
						this.StoreNode(bw, n.left, next, storeAt, ref stored);
						this.StoreNode(bw, n.right, next, storeAt, ref stored);
					}
					else {
						((Datum)n.data).Store(bw);
						n.key.Store(bw);
						stored += 1;
					};
				};
			}
		}

		/// <summary>
		/// Makes passes for depth 1, 2, 3 and so on until every entry is written, which gives level
		/// order. Example: root 5 with children 3 and 8 is written 5, 3, 8. An empty tree makes one
		/// pass that writes nothing.
		/// </summary>
		public void Store (BinaryWriter bw) {
			checked {
				int storeAt;
				int stored;
				int at;
				int size = this.entries;
				bw.Write(size);
				stored = 0;
				at = 1;
				storeAt = 0;
				do {
					storeAt += 1;
					this.StoreNode(bw, this.root, at, storeAt, ref stored);
				}
				while (!(stored == this.entries));
				bw.Flush();
			}
		}

		/// <summary>
		/// Returns a new empty tree with no prototype, unlike Copy.
		/// </summary>
		public object Clone () {
			object value;
			Tree t = (new Tree());
			value = t;
			object result = value;
			return result;
		}

		/// <summary>
		/// Inserts into t the nodes at depth copyAt from left to right; t stores a Copy of each
		/// item.
		/// </summary>
		private void CopyNode (Tree t, TreeNode n, int at, int copyAt) {
			checked {
				int next;
				bool success = false;
				if (n != null) {
					if (at < copyAt) {
						next = at + 1;
						this.CopyNode(t, n.left, next, copyAt);
						this.CopyNode(t, n.right, next, copyAt);
					}
					else {
						t.Insert(n.data, n.key, ref success);
					};
				};
			}
		}

		/// <summary>
		/// Copies level by level until t holds as many entries as this tree, so each parent enters
		/// t before its children.
		/// </summary>
		public object Copy () {
			object value;
			checked {
				int copyAt;
				int at;
				Tree t = (new Tree());
				copyAt = 0;
				at = 1;
				do {
					copyAt += 1;
					this.CopyNode(t, this.root, at, copyAt);
				}
				while (!(this.entries == t.entries));
				value = t;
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
				Log.WarningMessage(26, 19, "Data.Tree.Configure");
			};
		}

		public Type Contains () {
			Type value;
			value = this.dataType;
			Type result = value;
			return result;
		}

		public int Entries () {
			int value;
			value = this.entries;
			int result = value;
			return result;
		}

		/// <summary>
		/// Rotates the left child up into node's place; node keeps its right subtree and takes the
		/// child's right subtree as its new left. Callers set the balance flags.
		/// </summary>
		private void SingleLL (ref TreeNode node) {
			TreeNode left = node.left;
			node.left = left.right;
			left.right = node;
			node = left;
		}

		/// <summary>
		/// Mirror of SingleLL: the right child rises and takes node as its left child.
		/// </summary>
		private void SingleRR (ref TreeNode node) {
			TreeNode right = node.right;
			node.right = right.left;
			right.left = node;
			node = right;
		}

		/// <summary>
		/// Raises the left child's right child above both of them, splitting its old subtrees
		/// between them. The grandchild's old balance sets the others: slanting left makes node
		/// slant right, slanting right makes left slant left, and the raised node ends level.
		/// </summary>
		private void DoubleLR (ref TreeNode node) {
			TreeNode left = node.left;
			TreeNode right = left.right;
			left.right = right.left;
			right.left = left;
			node.left = right.right;
			right.right = node;
			if (right.balance == TreeNode.Balance.slantLeft) {
				node.balance = TreeNode.Balance.slantRight;
			}
			else {
				node.balance = TreeNode.Balance.level;
			};
			if (right.balance == TreeNode.Balance.slantRight) {
				left.balance = TreeNode.Balance.slantLeft;
			}
			else {
				left.balance = TreeNode.Balance.level;
			};
			right.balance = TreeNode.Balance.level;
			node = right;
		}

		/// <summary>
		/// Mirror of DoubleLR for a right child's left child.
		/// </summary>
		private void DoubleRL (ref TreeNode node) {
			TreeNode right = node.right;
			TreeNode left = right.left;
			right.left = left.right;
			left.right = right;
			node.right = left.left;
			left.left = node;
			if (left.balance == TreeNode.Balance.slantRight) {
				node.balance = TreeNode.Balance.slantLeft;
			}
			else {
				node.balance = TreeNode.Balance.level;
			};
			if (left.balance == TreeNode.Balance.slantLeft) {
				right.balance = TreeNode.Balance.slantRight;
			}
			else {
				right.balance = TreeNode.Balance.level;
			};
			left.balance = TreeNode.Balance.level;
			node = left;
		}

		/// <summary>
		/// The left subtree grew taller; a node already slanting left is rotated back to level.
		/// </summary>
		private void GrowLeft (ref TreeNode node, ref bool htChanged) {
			// A right slant becomes level and the height holds. A level node slants left and the
			// growth carries on up. Otherwise a left-slanting child needs one rotation and any
			// other child a double one, and the height holds.
			if (node.balance == TreeNode.Balance.slantRight) {
				node.balance = TreeNode.Balance.level;
				htChanged = false;
			}
			else if (node.balance == TreeNode.Balance.level) {
				node.balance = TreeNode.Balance.slantLeft;
			}
			else {
				if (node.left.balance == TreeNode.Balance.slantLeft) {
					this.SingleLL(ref node);
					node.right.balance = TreeNode.Balance.level;
				}
				else {
					this.DoubleLR(ref node);
				};
				node.balance = TreeNode.Balance.level;
				htChanged = false;
			};
		}

		private void GrowRight (ref TreeNode node, ref bool htChanged) {
			if (node.balance == TreeNode.Balance.slantLeft) {
				node.balance = TreeNode.Balance.level;
				htChanged = false;
			}
			else if (node.balance == TreeNode.Balance.level) {
				node.balance = TreeNode.Balance.slantRight;
			}
			else {
				if (node.right.balance == TreeNode.Balance.slantRight) {
					this.SingleRR(ref node);
					node.left.balance = TreeNode.Balance.level;
				}
				else {
					this.DoubleRL(ref node);
				};
				node.balance = TreeNode.Balance.level;
				htChanged = false;
			};
		}

		/// <summary>
		/// The left subtree got shorter; a node already slanting right is rotated. A level right
		/// child leaves the subtree's height as it was.
		/// </summary>
		private void ShrinkLeft (ref TreeNode node, ref bool htChanged) {
			// A left slant becomes level and the shrink carries on up; a level node slants right
			// and stops it.
			if (node.balance == TreeNode.Balance.slantLeft) {
				node.balance = TreeNode.Balance.level;
			}
			else if (node.balance == TreeNode.Balance.level) {
				node.balance = TreeNode.Balance.slantRight;
				htChanged = false;
			}
			else if (node.right.balance != TreeNode.Balance.slantLeft) {
				// After the single rotation, node is the old right child. If that child was level,
				// the pair ends slanting toward each other; otherwise both end level and the
				// shrink continues.
				this.SingleRR(ref node);
				if (node.balance == TreeNode.Balance.level) {
					node.balance = TreeNode.Balance.slantLeft;
					node.left.balance = TreeNode.Balance.slantRight;
					htChanged = false;
				}
				else {
					node.balance = TreeNode.Balance.level;
					node.left.balance = TreeNode.Balance.level;
				};
			}
			else {
				// A left-slanting right child needs the double rotation, and the height stays one
				// shorter.
				this.DoubleRL(ref node);
			};
		}

		private void ShrinkRight (ref TreeNode node, ref bool htChanged) {
			if (node.balance == TreeNode.Balance.slantRight) {
				node.balance = TreeNode.Balance.level;
			}
			else if (node.balance == TreeNode.Balance.level) {
				node.balance = TreeNode.Balance.slantLeft;
				htChanged = false;
			}
			else if (node.left.balance != TreeNode.Balance.slantRight) {
				this.SingleLL(ref node);
				if (node.balance == TreeNode.Balance.level) {
					node.balance = TreeNode.Balance.slantRight;
					node.right.balance = TreeNode.Balance.slantLeft;
					htChanged = false;
				}
				else {
					node.balance = TreeNode.Balance.level;
					node.right.balance = TreeNode.Balance.level;
				};
			}
			else {
				this.DoubleLR(ref node);
			};
		}

		/// <summary>
		/// Walks to the rightmost node under swapNode, moves its key and data into delNode, and
		/// splices it out by its left child. The removed item goes with the spliced node, which
		/// delNode then names, so Delete nullifies it. Heights shrink on the way back.
		/// </summary>
		private void Extract (ref TreeNode delNode, ref TreeNode swapNode, ref bool htChanged) {
			if (swapNode.right != null) {
				this.Extract(ref delNode, ref swapNode.right, ref htChanged);
				if (htChanged) {
					this.ShrinkRight(ref swapNode, ref htChanged);
				};
			}
			else {
				object removed = delNode.data;
				delNode.key.Initialize();
				delNode.key = swapNode.key;
				delNode.data = swapNode.data;
				swapNode.data = removed;
				delNode = swapNode;
				swapNode = swapNode.left;
				htChanged = true;
			};
		}

		/// <summary>
		/// Searches for k through references to child links, so replacing node rewrites the
		/// parent's link or the root. A node with one child or none is replaced by that child. A
		/// node with two children takes its left subtree's largest key through Extract. In both
		/// cases delete ends on the node holding the removed item.
		/// </summary>
		private void Remove (Keys.Key k, ref TreeNode delete, ref TreeNode node, ref bool htChanged, ref bool success) {
			if (node == null) {
				success = false;
			}
			else if (Keys.op_LessThan(k, node.key)) {
				this.Remove(k, ref delete, ref node.left, ref htChanged, ref success);
				if (htChanged) {
					this.ShrinkLeft(ref node, ref htChanged);
				};
			}
			else if (Keys.op_GreaterThan(k, node.key)) {
				this.Remove(k, ref delete, ref node.right, ref htChanged, ref success);
				if (htChanged) {
					this.ShrinkRight(ref node, ref htChanged);
				};
			}
			else {
				delete = node;
				if (delete.right == null) {
					node = delete.left;
					htChanged = true;
				}
				else if (delete.left == null) {
					node = delete.right;
					htChanged = true;
				}
				else {
					// delete.left is the matched node's left link, so the rightmost node under it
					// is spliced from that link and its key moves into the matched node, keeping
					// search order.
					this.Extract(ref delete, ref delete.left, ref htChanged);
					if (htChanged) {
						this.ShrinkLeft(ref node, ref htChanged);
					};
				};
				success = true;
			};
		}

		/// <summary>
		/// Remove is used only above one entry; a single root is dropped here by comparing keys
		/// directly. The removed item is nullified, the count drops, and the cursor returns to the
		/// root.
		/// </summary>
		public void Delete (Keys.Key key, ref bool success) {
			TreeNode temp = null;
			checked {
				if (this.entries > 1) {
					temp = null;
					bool changed = false;
					success = false;
					this.Remove(key, ref temp, ref this.root, ref changed, ref success);
				}
				else if ((this.root != null) && Keys.op_Equality(key, this.root.key)) {
					temp = this.root;
					this.root = null;
					this.rider = null;
					success = true;
				}
				else {
					success = false;
				};
				if (success == true) {
					((Datum)temp.data).Nullify();
					temp = null;
					this.entries = (this.entries - 1);
				};
			}
			this.Home();
		}

		public void Home () {
			this.rider = this.root;
		}

		/// <summary>
		/// Walks to the empty link where newNode belongs, sets it and reports growth; each node on
		/// the way back rebalances while htChanged stays true. An equal key fails and leaves the
		/// tree unchanged.
		/// </summary>
		private void Place (TreeNode newNode, ref TreeNode node, ref bool htChanged, ref bool success) {
			if (node == null) {
				node = newNode;
				htChanged = true;
				success = true;
			}
			else if (Keys.op_LessThan(newNode.key, node.key)) {
				this.Place(newNode, ref node.left, ref htChanged, ref success);
				if (htChanged) {
					this.GrowLeft(ref node, ref htChanged);
				};
			}
			else if (Keys.op_GreaterThan(newNode.key, node.key)) {
				this.Place(newNode, ref node.right, ref htChanged, ref success);
				if (htChanged) {
					this.GrowRight(ref node, ref htChanged);
				};
			}
			else {
				success = false;
			};
		}

		/// <summary>
		/// On a match the cursor moves to that node; a miss sends it to the root.
		/// </summary>
		private void Locate (TreeNode n, Keys.Key k, ref bool found) {
			if (n == null) {
				this.Home();
				found = false;
			}
			else if (Keys.op_LessThan(k, n.key)) {
				this.Locate(n.left, k, ref found);
			}
			else if (Keys.op_GreaterThan(k, n.key)) {
				this.Locate(n.right, k, ref found);
			}
			else {
				this.rider = n;
				found = true;
			};
		}

		public void Find (Keys.Key key, ref bool found) {
			this.Locate(this.root, key, ref found);
		}

		public void Left (ref bool moved) {
			if ((this.rider != null) && (this.rider.left != null)) {
				this.rider = this.rider.left;
				moved = true;
			}
			else {
				moved = false;
			};
		}

		public void Right (ref bool moved) {
			if ((this.rider != null) && (this.rider.right != null)) {
				this.rider = this.rider.right;
				moved = true;
			}
			else {
				moved = false;
			};
		}

		/// <summary>
		/// Searches from the root for k, carrying the node above, and leaves the cursor on that
		/// node.
		/// </summary>
		private void Parent (TreeNode branch, TreeNode leaf, Keys.Key k) {
			if (Keys.op_LessThan(k, leaf.key)) {
				this.Parent(leaf, leaf.left, k);
			}
			else if (Keys.op_GreaterThan(k, leaf.key)) {
				this.Parent(leaf, leaf.right, k);
			}
			else {
				this.rider = branch;
			};
		}

		/// <summary>
		/// Moves the cursor to its parent. At the root it stays put, because Parent starts with
		/// branch and leaf both set to the root.
		/// </summary>
		public void Previous () {
			if (this.root != null) {
				this.Parent(this.root, this.root, this.rider.key);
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
		/// or another type falls back to Insert. The cursor ends at the root.
		/// </summary>
		public void Update (object datum, Keys.Key key, ref bool success) {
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
				Log.WarningMessage(28, 19, "Data.Tree.Update");
			};
			this.Home();
		}
	}
}
