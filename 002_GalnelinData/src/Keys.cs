/*
 * Provides a write-once 64-bit key type, plus the node classes and interfaces that linked and tree
 * structures build on. A Key holds long.MinValue while unset. Set, Load and the op_Assign helpers
 * fill it only in that state and log a warning otherwise, while Parse always overwrites. ListNode
 * and TreeNode embed a Key and reset it to unset on construction, so the first assignment
 * succeeds. Comparisons go through the Key methods and the static op_ helpers, which order keys as
 * plain signed longs.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Galnelin.Data {
    public sealed class Keys {
        /// <summary>
        /// Upper bound for ulong assignment, set to long.MaxValue by the static constructor so that
        /// any ulong that cannot fit in a signed long is refused.
        /// </summary>
        private static ulong maxCard;
        /// <summary>
        /// Private constructor: Keys only holds the nested Key type and static helpers.
        /// </summary>
        private Keys() {
        }
        
        /// <summary>
        /// Auto layout lets the runtime arrange the field, so the struct cannot be marshaled to
        /// native code with a fixed layout.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        public struct Key {
            /// <summary>
            /// long.MinValue marks the key as unset, so that value can never be stored as a real
            /// key through Set or Load.
            /// </summary>
            private long k;
            
            /// <summary>
            /// The int argument is ignored; it only allows an explicit constructor that starts the
            /// key unset.
            /// </summary>
            public Key(int _fict) {
                k = long.MinValue;
                Initialize();
            }
            
            public void Initialize() {
                k = long.MinValue;
            }
            
            public long Get() {
                return k;
            }
            
            /// <summary>
            /// Write-once: when k already holds a value, the call leaves it unchanged and logs
            /// warning 25/19.
            /// </summary>
            public void Set(long i) {
                if ((k.CompareTo(long.MinValue) == 0)) {
                    k = i;
                }
                else {
                    Galnelin.Core.Log.WarningMessage(25, 19, "Data.Keys.Key.Set");
                }
            }
            
            /// <summary>
            /// The eight bytes are always consumed, so the stream stays aligned even when the key
            /// is already set and the value read is discarded with a warning.
            /// </summary>
            public void Load(BinaryReader br) {
                long l;
                l = br.ReadInt64();
                if ((k.CompareTo(long.MinValue) == 0)) {
                    k = l;
                }
                else {
                    Galnelin.Core.Log.WarningMessage(25, 19, "Data.Keys.Key.Set");
                }
            }
            
            public void Store(BinaryWriter bw) {
                bw.Write(k);
                bw.Flush();
            }
            
            /// <summary>
            /// Takes the first space-delimited token after leading spaces and parses it as a signed
            /// 64-bit integer. Unlike Set, this overwrites a key that is already set.
            /// </summary>
            public void Parse(string s) {
                string t = "";
                char[] a;
                char[] c = new char[(s.Length + 1)];
                int n;
                int len;
                int max;
                // The two spare slots stay '\0', so the scans below stop at the end of s instead
                // of running past the array.
                a = new char[(s.Length + 2)];
                max = (s.Length - 1);
                for (n = 0; (n <= max); n = (n + 1)) {
                    a[n] = s[n];
                }
                
                // Example: for "  42 7", this loop stops at index 2, and the copy loop takes '4'
                // and '2' and stops at the space, so t is "42" and k becomes 42.
                for (n = 0; (a[n] == ' '); n = (n + 1)) {
                }
                len = 0;
                do {
                    c[len] = a[n];
                    len = (len + 1);
                    n = (n + 1);
                } while (((a[n] != ' ') && (n < s.Length)));
                a = new char[(len + 1)];
                max = (len - 1);
                for (n = 0; (n <= max); n = (n + 1)) {
                    a[n] = c[n];
                }
                
                max = (a.Length - 1);
                n = 0;
                // Stops at the first '\0', which is all that is copied when s is empty or all
                // spaces; t then stays empty and long.Parse throws a FormatException.
                while (((n < max) && (a[n] != 0))) {
                    t = (t + a[n]);
                    n = (n + 1);
                }
                
                k = long.Parse(t);
            }
            
            public string Typeset() {
                // "N0" groups digits by the current culture with no decimals, e.g. 1234567 becomes
                // "1,234,567" under en-US.
                string t = k.ToString("N0");
                return t;
            }
            
            public bool Equals(Key r) {
                bool b;
                b = (k.CompareTo(r.k) == 0);
                return b;
            }
            
            public bool LessThan(Key r) {
                bool b;
                b = (k.CompareTo(r.k) < 0);
                return b;
            }
            
            public bool GreaterThan(Key r) {
                bool b;
                b = (k.CompareTo(r.k) > 0);
                return b;
            }
        }
        
        /// <summary>
        /// Each op_Assign takes the key by ref, so Set changes the caller's variable rather than a
        /// copy of the struct. Widening int to long cannot overflow.
        /// </summary>
        public static void op_Assign(ref Key l, int r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static void op_Assign(ref Key l, long r) {
            l.Set(r);
        }
        
        public static void op_Assign(ref Key l, ulong r) {
            // Values above long.MaxValue are refused with warning 26/19 and the key is left as it
            // was. For example, 9223372036854775808 is rejected and 9223372036854775807 is stored.
            if ((r.CompareTo(maxCard) > 0)) {
                Galnelin.Core.Log.WarningMessage(26, 19, "Data.Keys operator \':=\' for cardinal{64}");
            }
            else {
                l.Set(Convert.ToInt64(r));
            }
        }
        
        public static void op_Assign(ref Key l, uint r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static void op_Assign(ref Key l, short r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static void op_Assign(ref Key l, ushort r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static void op_Assign(ref Key l, sbyte r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static void op_Assign(ref Key l, byte r) {
            l.Set(Convert.ToInt64(r));
        }
        
        public static bool op_Equality(Key l, Key r) {
            bool b;
            b = l.Equals(r);
            return b;
        }
        
        public static bool op_Inequality(Key l, Key r) {
            bool b;
            b = !l.Equals(r);
            return b;
        }
        
        public static bool op_LessThan(Key l, Key r) {
            bool b;
            b = l.LessThan(r);
            return b;
        }
        
        /// <summary>
        /// Derived as the negation of GreaterThan; op_GreaterThanOrEqual likewise negates LessThan.
        /// </summary>
        public static bool op_LessThanOrEqual(Key l, Key r) {
            bool b;
            b = !l.GreaterThan(r);
            return b;
        }
        
        public static bool op_GreaterThan(Key l, Key r) {
            bool b;
            b = l.GreaterThan(r);
            return b;
        }
        
        public static bool op_GreaterThanOrEqual(Key l, Key r) {
            bool b;
            b = !l.LessThan(r);
            return b;
        }
        
        public static void _empty() {
        }
        /// <summary>
        /// Runs before any static member is used, so maxCard is set before the ulong op_Assign
        /// compares against it.
        /// </summary>
        static Keys() {
            maxCard = Convert.ToUInt64(long.MaxValue);
        }
    }
    
    /// <summary>
    /// Doubly linked node carrying an untyped payload; both links start null.
    /// </summary>
    public sealed class QueueNode {
        public QueueNode next;
        public QueueNode prev;
        public object data;
        
        public QueueNode() {
            data = null;
            next = null;
            prev = null;
        }
    }
    
    public sealed class StackNode {
        public StackNode next;
        public StackNode prev;
        public object data;
        
        public StackNode() {
            data = null;
            next = null;
            prev = null;
        }
    }
    
    public sealed class ListNode {
        public object data;
        public Keys.Key key;
        public ListNode next;
        public ListNode prev;
        
        public ListNode() {
            // Key(0) already starts unset; the later Initialize call repeats that.
            key = new Keys.Key(0);
            data = null;
            key.Initialize();
            next = null;
            prev = null;
        }
    }
    
    public sealed class TreeNode {
        public Balance balance;
        public object data;
        public Keys.Key key;
        public TreeNode left;
        public TreeNode right;
        
        /// <summary>
        /// New tree nodes start level, with no children and an unset key.
        /// </summary>
        public TreeNode() {
            key = new Keys.Key(0);
            balance = Balance.level;
            data = null;
            key.Initialize();
            left = null;
            right = null;
        }
        
        public enum Balance {
            
            slantLeft,
            
            level,
            
            slantRight,
        }
    }
    
    public interface Object {
        
        void Initialize();
        
        void Nullify();
        
        void Load(BinaryReader br);
        
        void Store(BinaryWriter bw);
    }
    
    public interface Datum : Galnelin.Data.Object {
        
        object Clone();
        
        object Copy();
    }
    
    /// <summary>
    /// Structure adds Configure, which takes an object, and Contains, which reports a Type. It also
    /// restates Object, which it already inherits through Datum.
    /// </summary>
    public interface Structure : Datum, Galnelin.Data.Object {
        
        void Configure(object clone);
        
        Type Contains();
    }
}
