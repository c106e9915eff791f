/*
 * Defines the persistence contract (Initialize, Load, Store) shared by data items and containers,
 * plus node types and a first-in-first-out Queue built on a doubly linked chain of BufferNode.
 * Queue keeps its own copy of every pushed Datum, adding at head and removing at tail. Store
 * writes the count, then each item from tail to head, so Load, which pushes in read order,
 * rebuilds the same order. Load needs ContainerFor to have supplied a prototype Datum that it
 * clones for each item.
 */
using System;
using System.IO;

namespace Galnelin.Data 
{

/* ------------- */
/* Helper Object */
/* ------------- */


  internal class Object_implem : Object
  {
    /// <summary>
    /// The constructor runs Initialize, which subclasses may override along with Load and Store;
    /// the base versions do nothing.
    /// </summary>
    public Object_implem() => Initialize();

    public virtual void Initialize()
    {
    }

    public virtual void Load(BinaryReader br)
    {
    }

    public virtual void Store(BinaryWriter bw)
    {
    }

  }

/* ----------- */
/* Buffer Node */
/* ----------- */

  public sealed class BufferNode
  {
    public object data;
    public BufferNode next, prev;

    public BufferNode()
    {
        // Initialize

        data = null;
        next = null;
        prev = null;
    }
  }
  
/* --------- */
/* List Node */
/* --------- */

  public sealed class ListNode
  {
    public object data;
    public ListNode next, prev;

    public ListNode()
    {
        // Initialize

        data = null;
        next = null;
        prev = null;
    }
  }
  
/* --------- */
/* Tree Node */
/* --------- */

  public sealed class TreeNode
  {
    public enum Balance {slantLeft, level, slantRight};
    public Balance balance;
    public object data;
    public TreeNode left, right;

    public TreeNode()
    {
        // Initialize

        balance = Balance.level;
        data = null;
        left = null;
        right = null;
    }
  }
  
/* ----- */
/* Queue */
/* ----- */

  public sealed class Queue : Structure, Object
  {
    /// <summary>
    /// Prototype set by ContainerFor; Load clones it for each stored item, so it must be a Datum
    /// before Load runs.
    /// </summary>
    private object clone;
    private BufferNode head, tail;
    private int length;

    Object Object_mixed;

    public Queue()
    {
        Object_mixed = new Object_implem();
        Initialize();
    }

    public void Initialize()
    {
        // Initialize

        clone = null;
        head = null;
        length = 0;
        tail = null;
    }

    public void Load(BinaryReader br)
    {
        int n = br.ReadInt32();
        for (int i = 1; i <= n; i++)
        {
           // Each item starts as a clone of the prototype and then reads its own fields. Push then
           // stores a further Copy. Load appends to whatever the queue already holds, because it
           // does not reset it.
           object item = ((Datum)clone).Clone();
           ((Object)item).Load(br);
           Push((Datum)item);
        }
    }
    
    public void Push(object d)
    {   
        Datum copy;
        // Null is ignored and leaves length unchanged.
        if (d != null)
        {
           BufferNode node = new BufferNode();
           copy = (Datum)((Datum)d).Copy();
           node.data = copy;
           // The newest node becomes head; on an empty queue it is also tail.
           if (length > 0)
           {
             head.prev = node;
             node.next = head;
           }
           else
             tail = node;
           head = node;
           length = length + 1;
        }
    }
    
    public void Store(BinaryWriter bw)
    {
        int n = length;

        bw.Write(n);
        // Walks from tail (oldest) towards head, so pushing A then B writes 2, then A, then B.
        BufferNode p = tail;
        for (int i = 1; i <= n; i++)
        {
            ((Datum)p.data).Store(bw);
            p = p.prev;
        }
    }

    public void ContainerFor(object clone)
    {
        this.clone = clone;
    }

    public int Length()
    {
        return length;
    }

    public object Pop()
    {
        object pop;
        BufferNode node = tail;

        // A single node clears both ends; on an empty queue Pop returns null rather than throwing.
        if (length == 1)
        {
            pop = node.data;
            head = null;
            tail = null;
            node.data = null; 
            length--;
        }
        else if (length > 1)
        {
            pop = node.data;
            // The node before tail becomes the new tail, and the removed node is unlinked from it.
            tail = node.prev;
            tail.next = null;
            node.data = null;
            node.prev = null; 
            length--;
        }
        else 
        {
            pop = null;
        }
        return pop;
    }
  }


/* ----------- */
/* Data Object */
/* ----------- */

  public interface Datum : Object
  {
    object Clone();
    object Copy();
  }

/* Object */

  public interface Object
  {
    void Initialize();
    void Load(BinaryReader br);
    void Store(BinaryWriter bw);
  }

  public interface Structure : Object
  {
    void ContainerFor(object clone);
  }
}
