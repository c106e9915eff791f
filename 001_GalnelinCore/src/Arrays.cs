/*
 * Implements a one-based numeric vector, the Arrays.Array struct, whose only state is a reference
 * to a zero-based Numbers.Number[] that is null when the vector is empty. Instance methods read
 * and write elements, copy and slice ranges, load and store a binary form, do elementwise
 * arithmetic, dot products and normalization, and sort in place. Bad indices and length mismatches
 * do not throw: they go to Log.WarningMessage, and the caller gets NaN, an empty vector or an
 * unchanged target. The static members bring primitive arrays into the struct. Each ArrayXToArray
 * converter builds a fresh Number[] through a Numbers conversion, and the op_* helpers convert
 * their primitive side this way before calling Equals, Add, Subtract, Multiply or Divide. The
 * static zero and the deepCopy and shallowCopy flags are shared by every instance.
 */
#pragma warning disable 109
namespace Galnelin.Core
{
    /// <summary>
    /// Has no instance state, and the private constructor keeps it from being created, so it is
    /// used only through its static members and the nested Array struct.
    /// </summary>
    public sealed class Arrays
    {
        private Arrays()
        {
        }

        /// <summary>
        /// Static field initializers run before this body, so zero already holds a Number built
        /// from 0 when op_Assign sets it to 0 again; zero is ready before any instance method uses
        /// it.
        /// </summary>
        static Arrays()
        {
	Numbers.op_Assign(ref zero, 0);
        }

        /// <summary>
        /// The struct holds one array reference, so the runtime's choice of field order does not
        /// change its contents.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        public struct Array
        {
            /// <summary>
            /// The int parameter is never read; new Array(0) simply yields an empty vector with v
            /// null, and every method in this file builds its results this way.
            /// </summary>
            public Array(int _fict) : this()
            {
	Nullify();
            }

	    /// <summary>
	    /// Backing storage, zero-based. Null means empty, but a zero-length array (from Negative,
	    /// or from SetArray with shallowCopy) also reports Length() 0, so test emptiness with
	    /// Length(), not with null.
	    /// </summary>
	    Numbers.Number[] v;
            /// <summary>
            /// Sets the length and fills new storage with the static zero. Example: Initialize(3)
            /// on an empty vector gives {0,0,0}.
            /// </summary>
            public void Initialize(int length)
            {
	// When the length already matches, nothing happens and the existing values are kept, not reset
	// to zero.
	if (Length() != length)
	{
		// Zero or a negative length drops the storage and leaves the vector empty.
		if (length > 0)
		{
			this.v = new Numbers.Number[length];
			for (int i = 0; i <= length - 1; i += 1) {
				this.v[i] = zero;
			}
		}
		else
			this.v = null;
	}
            }

            public int Length()
            {
	int length;
	if (this.v != null)
		length = this.v.GetLength(0);
	else
		length = 0;
	
	return length;
            }

            public void Nullify()
            {
	this.v = null;
            }

            /// <summary>
            /// Returns a vector of the same length filled with zero, not a copy of the values: the
            /// fresh vector is empty, so Initialize allocates. Use Copy to duplicate the contents.
            /// </summary>
            public Arrays.Array Clone()
            {
	Arrays.Array a = new Arrays.Array(0);
	a.Initialize(Length());
	
	return a;
            }

            /// <summary>
            /// Copies the vector; with deepCopy the result gets its own storage.
            /// </summary>
            public Arrays.Array Copy(bool copyDepth)
            {
	Arrays.Array a = new Arrays.Array(0);
	int length = Length();
	
	// With deepCopy and at least one element, the elements go into a new Number[]. Otherwise, with
	// shallowCopy or an empty source, the result shares this.v, so later element writes through
	// either vector affect both.
	if (copyDepth == deepCopy && length > 0)
	{
		a.v = new Numbers.Number[length];
		for (int i = 0; i <= length - 1; i += 1) {
			a.v[i] = this.v[i];
		}
	}
	else
		a.v = this.v;
	
	return a;
            }

            /// <summary>
            /// Reads the layout that Store writes: an Int32 count, then one double per element.
            /// </summary>
            public void Load(System.IO.BinaryReader br)
            {
    int n, length;
    Numbers.Number x = new Numbers.Number(0);
    
    n = br.ReadInt32();
    
    // A count of zero empties the vector.
    if (n == 0)
      this.Nullify();
    else
    {
      length = this.Length();
      // Storage is replaced only when the count differs. When it matches, the old Number[] is
      // overwritten in place, which also changes any other Array sharing it.
      if (n != length)
      {
        this.v = new Numbers.Number[n];
      }
      for (int i = 0; i <= n - 1; i += 1) {

        x.Set(br.ReadDouble());
        this.v[i] = x;
      }
    }
    
            }

            /// <summary>
            /// Writes an Int32 element count followed by each element's Get() value, the layout
            /// Load reads back. An empty vector writes only the count 0.
            /// </summary>
            public void Store(System.IO.BinaryWriter bw)
            {
    int f, i, n;
    Numbers.Number x = new Numbers.Number(0);
    
    n = this.Length();
    bw.Write(n);
    // Flushing after the count, after every tenth element and at the end pushes buffered bytes to
    // the stream without changing what is written.
    bw.Flush();
    f = 0;
    for (i = 0; i <= n-1; i += 1) {

      f++;
      x = this.v[i]; 
      bw.Write(x.Get());
      // f counts 1 to 10 and is then reset, so with 25 elements flushes happen after elements 10
      // and 20, plus the final one.
      if (f == 10)
      {
        f = 0;
        bw.Flush();
      }
    }
    bw.Flush();
    
            }

	    /// <summary>
	    /// One-based element access. On a vector of length 3, this[3] reads v[2], while this[0] and
	    /// this[4] are out of range.
	    /// </summary>
	    public Numbers.Number this[int row]
	    {
		    get {
			    Numbers.Number res = new Numbers.Number(0);
			    // An empty vector has Length() 0, so every index is rejected.
			    if (row >= 1 && row <= Length())
			    {
				    row--;
				    res = this.v[row];
			    }
			    else		//the index is out of range; warning, return NaN
			    {
				    // An out-of-range read logs a warning and yields Numbers.NaN instead of
				    // throwing, so callers must check the result if they need to tell NaN from a
				    // stored value.
				    Log.WarningMessage(13, 9, "Core.Arrays.Array.Get");
				    res = Numbers.NaN;
			    }
			    return res;
		    }
		    set {
			    // An out-of-range write logs a warning and leaves the vector unchanged.
			    if (row >= 1 && row <= Length())
			    {
				    row--;
				    this.v[row] = value;
			    }
			    else
				    Log.WarningMessage(13, 19, "Core.Arrays.Array.Set"); //the index is out of range; warning
		    }
	    }

            /// <summary>
            /// Returns a new vector holding positions startAt to endAt, both one-based and
            /// inclusive, copied into fresh storage.
            /// </summary>
            public Arrays.Array GetSubArray(int startAt, int endAt)
            {
	Arrays.Array v = new Arrays.Array(0);
	int i, shift;
	// Example: startAt 2 and endAt 4 give length0 3; shift is then 1, so v[1], v[2] and v[3] are
	// copied.
	int length0 = endAt-startAt+1;
	
	// The range must be non-empty and lie within 1..Length(). startAt equal to endAt is allowed
	// and gives one element; anything else out of range returns an empty vector after the warning.
	if ((startAt > endAt || startAt < 1) || endAt > Length())
	{
		Log.WarningMessage(13, 14, "Core.Arrays.Array.GetSubArray");
		v.v = null;
	}
	else
	{
		shift = startAt-1;
		v.v = new Numbers.Number[length0];
		for (i = 0; i <= length0 - 1; i += 1) {
			v.v[i] = this.v[i+shift];
		}
	}
	
	return v;
            }

            /// <summary>
            /// Overwrites this vector's positions from startAt onward with every element of a; the
            /// length stays the same.
            /// </summary>
            public void SetSubArray(int startAt, Arrays.Array a)
            {
    int i, shift;
    
    // All of a must fit. With Length() 5 and a of length 2, startAt 4 passes (4+2-1 = 5) and
    // writes v[3] and v[4], while startAt 5 needs position 6 and only logs a warning. An empty a
    // with a valid startAt writes nothing.
    if (startAt >= 1 && startAt + a.Length() - 1 <= Length())
    {
      shift = startAt-1;
      for (i = 0; i <= a.Length() - 1; i += 1) {

        this.v[i+shift] = a.v[i];
      }
    }
    else
      Log.WarningMessage(13, 16, "Core.Arrays.Array.SetSubArray");
    
            }

            /// <summary>
            /// Exposes the contents as a plain Number[]. An empty vector gives null, even when v is
            /// a zero-length array.
            /// </summary>
            public Numbers.Number[] GetArray(bool copyDepth)
            {
	Numbers.Number[] a;
	int length = Length();
	int i;
	
	if (length > 0)
	{
		if (copyDepth == deepCopy)
		{
			a = new Numbers.Number[length];
			for (i = 0; i <= length - 1; i += 1) {
				a[i] = this.v[i];
			}
		}
		else
			//shallow copy
			a = this.v;
	}
	else
		a = null;
	
	return a;
            }

            /// <summary>
            /// Loads contents from a plain array. A null a empties the vector.
            /// </summary>
            public void SetArray(Numbers.Number[] a, bool copyDepth)
            {
	if (a != null)
	{
		int length;
		if (copyDepth == deepCopy)
		{
			int i;
			length = a.GetLength(0);
			// New storage is allocated only when the length changes. With an equal length, the
			// current Number[] is overwritten in place, which also changes any other Array sharing
			// it.
			if (Length() != length)
			{
				Nullify();
				this.v = new Numbers.Number[length];
			}
				
			for (i = 0; i <= length - 1; i += 1) {
				this.v[i] = a[i];
			}
		}
		else
			this.v = a;
	}
	else
		Nullify();
            }

            /// <summary>
            /// Compares element by element with Number.NotEqual after checking the lengths. Two
            /// empty vectors are equal. The op_Equality and op_Inequality helpers call this
            /// overload, not object.Equals.
            /// </summary>
            public bool Equals(Arrays.Array r)
            {
	bool res;
	int i, length;
	Numbers.Number n = new Numbers.Number(0);
	Numbers.Number y = new Numbers.Number(0);
	
	length = this.Length();
	
	if (r.Length() == length)
	{
		if (length == 0)
			res = true;
		else
		{
			res = true;
			// Starting i at -1 lets the do-while increment before each read. The loop stops at the
			// first unequal pair or after index length-1, so {1,2,3} against {1,5,3} stops at the
			// second element.
			i = -1;
			do {
				i++;
				n = this.v[i];
				y = r.v[i];
				if (n.NotEqual(y))
					res = false;
			} while (res && !(i == length-1));
		}	
	}
	else
		res = false;
	return res;
            }

            /// <summary>
            /// True just when there is exactly one element, so the vector can be treated as a
            /// single value.
            /// </summary>
            public bool IsANumber()
            {
	bool res = (this.Length() == 1);
	return res;
            }

            /// <summary>
            /// Negates every element in place; Negative returns a new vector instead.
            /// </summary>
            public void Neg()
            {
    int i;
    Numbers.Number x = new Numbers.Number(0);
    
    for (i = 0; i <= this.Length() - 1; i += 1) {

      x = this.v[i];
      this.v[i] = x.Negative();
    }
    
            }

            /// <summary>
            /// Adds a to this vector element by element, in place. A length mismatch logs a warning
            /// and leaves this vector unchanged. Example: {1,2} increased by {3,4} becomes {4,6}.
            /// </summary>
            public void IncBy(Arrays.Array a)
            {
    int i, length;
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (a.Length() == length)
    {
      for (i = 0; i <= length - 1; i += 1) {

        x = this.v[i];
        y = a.v[i];
        this.v[i] = x.Add(y);
      }
    }
    else 
      Log.WarningMessage(13, 16, "Core.Arrays.Array.IncBy");
            }

            /// <summary>
            /// Subtracts a element by element, in place, with the same length rule as IncBy.
            /// </summary>
            public void DecBy(Arrays.Array a)
            {
    int i, length;
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (a.Length() == length)
    {
      for (i = 0; i <= length - 1; i += 1) {

        x = this.v[i];
        y = a.v[i];
        this.v[i] = x.Subtract(y);
      }
    }
    else 
      Log.WarningMessage(13, 16, "Core.Arrays.Array.DecBy");
    
            }

            /// <summary>
            /// Multiplies every element by x in place; an empty vector is left as it is.
            /// </summary>
            public void MulBy(Numbers.Number x)
            {
    int i;
    Numbers.Number y = new Numbers.Number(0);
    
    for (i = 0; i <= this.Length() - 1; i += 1) {

      y = this.v[i];
      this.v[i] = y.Multiply(x);
    }

            }

            /// <summary>
            /// Divides every element by x in place; the result of each division comes from
            /// Number.Divide.
            /// </summary>
            public void DivBy(Numbers.Number x)
            {
    int i;
    Numbers.Number y = new Numbers.Number(0);
    
    for (i = 0; i <= this.Length() - 1; i += 1) {

      y = this.v[i];
      this.v[i] = y.Divide(x);
    }

            }

            /// <summary>
            /// Returns a new negated vector and leaves this one unchanged. For an empty vector it
            /// allocates a zero-length array, so the result has Length() 0 but a non-null v.
            /// </summary>
            public Arrays.Array Negative()
            {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number x = new Numbers.Number(0);
    
    length = this.Length();
    a.v = new Numbers.Number[length];
    for (i = 0; i <= length - 1; i += 1) {

      x = this.v[i];
      a.v[i] = x.Negative();
    }
    
    return a;
            }

            /// <summary>
            /// Returns this plus r as a new vector. A length mismatch logs a warning and returns an
            /// empty vector; two empty inputs also give an empty result.
            /// </summary>
            public Arrays.Array Add(Arrays.Array r)
            {
    Arrays.Array b = new Arrays.Array(0);
    int i, length;
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (r.Length() == length)
    {
      if (length > 0)
      {
        b.v = new Numbers.Number[length];
        for (i = 0; i <= length - 1; i += 1) {

          x = this.v[i];
          y = r.v[i];
          b.v[i] = x.Add(y);
        }
      }
    }
    else
      Log.WarningMessage(13, 16, "Core.Arrays.Array.Add");
    
    return b;
            }

            /// <summary>
            /// Returns this minus r as a new vector, with the same length rules as Add. Example:
            /// {5,3} minus {1,1} gives {4,2}.
            /// </summary>
            public Arrays.Array Subtract(Arrays.Array r)
            {
    Arrays.Array b = new Arrays.Array(0);
    int i, length;
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (r.Length() == length)
    {
      if (length > 0)
      {
        b.v = new Numbers.Number[length];
        for (i = 0; i <= length - 1; i += 1) {

          x = this.v[i];
          y = r.v[i];
          b.v[i] = x.Subtract(y);
        }
      }
    }
    else
      Log.WarningMessage(13, 16, "Core.Arrays.Array.Subtract");
    
    return b;
            }

            /// <summary>
            /// Returns a new vector with every element multiplied by x; an empty input gives an
            /// empty result.
            /// </summary>
            public Arrays.Array Multiply(Numbers.Number x)
            {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (length > 0)
    {
      a.v = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        y = this.v[i];
        a.v[i] = y.Multiply(x);
      }
    }

    return a;
            }

            /// <summary>
            /// Returns a new vector with every element divided by x; an empty input gives an empty
            /// result.
            /// </summary>
            public Arrays.Array Divide(Numbers.Number x)
            {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number y = new Numbers.Number(0);
    
    length = this.Length();
    if (length > 0)
    {
      a.v = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        y = this.v[i];
        a.v[i] = y.Divide(x);
      }
    }


    return a;
            }

            /// <summary>
            /// Sums the products of matching elements, starting from new Number(0). Example:
            /// {1,2}·{3,4} = 0+3+8 = 11. Two empty vectors return that starting value unchanged.
            /// </summary>
            public Numbers.Number Dot(Arrays.Array r)
            {
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    Numbers.Number z = new Numbers.Number(0);
    int i, length;
    
    length = this.Length();
    if (r.Length() == length)
    {
      for (i = 0; i <= length - 1; i += 1) {
        
        y = this.v[i];
        z = r.v[i];
        x = x.Add( y.Multiply(z) );
      }
    }
    else
    {
      // A length mismatch logs a warning and returns Numbers.NaN.
      Log.WarningMessage(18, 9, "Core.Arrays.Array.Dot");
      x = Numbers.NaN;
    }
    
    return x;
            }

            /// <summary>
            /// Divides the vector by its largest absolute element and returns that divisor in
            /// scaleFactor.
            /// </summary>
            public void Normalize(ref Numbers.Number scaleFactor)
            {
    int i;
    Numbers.Number t = new Numbers.Number(0);
    
    // scaleFactor is reset first, so the value the caller passes in is ignored. It then becomes
    // the largest |v[i]| only if that exceeds what Initialize left.
    scaleFactor.Initialize();
    for (i = 0; i <= this.Length() - 1; i += 1) {

      t = Math.Abs(this.v[i]);
      if (scaleFactor.LessThan(t))
        scaleFactor = t;
    }
    // Example: {2,-4,1} gives scaleFactor 4 and becomes {0.5,-1,0.25}. If no magnitude is above
    // zero, for example when the vector is empty or all zero, nothing is divided.
    if (scaleFactor.GreaterThan(zero))
    {
      this.DivBy(scaleFactor);
      for (i = 0; i <= this.Length() - 1; i += 1) {
        t = Math.Abs(this.v[i]);
        // After the division, any element whose magnitude is below Numbers.Epsilon is forced to
        // the static zero.
        if (t.LessThan(Numbers.Epsilon)) 
          this.v[i] = zero;
      }
    }

    
            }

	    /// <summary>
	    /// Puts v[l], v[c] and v[r] in ascending order with three compare-and-swaps, so the
	    /// smallest ends at l, the middle one at c and the largest at r. Example: 5,1,3 becomes
	    /// 1,5,3 after the first swap, then 1,3,5 after the third.
	    /// </summary>
	    private void ThreeSort(int l, int c, int r)
	    {
		    Numbers.Number x = new Numbers.Number(0);
		    
		    if (Numbers.op_GreaterThan(v[l], v[c]))
		    {
			    x = v[l];
			    v[l] = v[c];
			    v[c] = x;
		    }			    
		    if (Numbers.op_GreaterThan(v[l], v[r]))
		    {
			    x = v[l];
			    v[l] = v[r];
			    v[r] = x;
		    }
		    if (Numbers.op_GreaterThan(v[c], v[r]))
		    {
			    x = v[c];
			    v[c] = v[r];
			    v[r] = x;
		    }
	    }
	    
	    /// <summary>
	    /// Sorts v[l..r] (inclusive, zero-based) in ascending order by shifting larger predecessors
	    /// right until y fits. Example: [3,1,2] becomes [1,3,2], then [1,2,3].
	    /// </summary>
	    private void InsertionSort(int l, int r)
	    {
		    int j, i;
		    Numbers.Number x = new Numbers.Number(0);
		    Numbers.Number y = new Numbers.Number(0);
		    
		    i = l+1;
		    while (i <= r)
		    {
			    y = v[i];
			    j = i;
			    x = v[j-1];
			    // j can reach 0, the start of the whole array; the check below stops the read of
			    // v[j-1] there, so v[-1] is never touched.
			    while (j > 0 && x.GreaterThan(y))
			    {
				    v[j] = x;
				    j--;
				    if (j > 0)
					    x = v[j-1];
			    }
			    v[j] = y;
			    i++;
		    }
	    }
            
		    /// <summary>
		    /// Recursive in-place quicksort of v[l..r], zero-based and inclusive, comparing
		    /// elements through Number's ordering methods.
		    /// </summary>
		    private void QuickSort(int l, int r)
		    {
			    int v0, i, j;
			    Numbers.Number y = new Numbers.Number(0);
			    Numbers.Number p = new Numbers.Number(0);
			    Numbers.Number x = new Numbers.Number(0);
			    
			    // Only ranges of more than 8 elements are partitioned. With r-l = 7 there are 8
			    // elements, which go to InsertionSort, and a range of one element or none is left
			    // alone.
			    if (r-l > 7)
			    {
				    v0 = (int)((l+r)/2);
				    ThreeSort(l, v0, r);
				    // ThreeSort has left the largest of the three samples at r, and that value
				    // becomes the pivot p. The smallest sample sits at l, so the first downward
				    // scan finds an element no greater than p by position l at the latest, and the
				    // upward scan stops at r at the latest, because v[r] equals p.
				    p = v[r];
				    //set the pointer before the borders
				    i = l-1;
				    j = r;
				    while (true)
				    {
					    i++;
					    y = v[i];
					    // i stops at an element no less than p; j then moves down to an element no
					    // greater than p, and the two are swapped.
					    if (y.GreaterThanOrEqual(p))
					    {
						    do {
							    j--;
							    y = v[j];
						    } while (!y.LessThanOrEqual(p));
						    // swap elts of two sorted parts
						    x = v[i]; v[i] = v[j]; v[j] = x;	
						    // The scans have crossed, so the swap just made is undone after the
						    // loop and not used.
						    if (j < i) break;
					    }
				    }
				    // This restores v[j], moves the pivot from r to position i, and puts the
				    // element that was at i (held in x, which is at least p) at r.
				    v[j] = v[i];
				    v[i] = v[r];
				    v[r] = x;
				    // The pivot now sits at i, so the two recursive calls cover l..j and i+1..r
				    // and leave position i out.
				    QuickSort(l, j);
				    QuickSort(i+1, r);
			    }
			    else if (r > l)
				    InsertionSort(l, r);
			    
		    }

            /// <summary>
            /// Sorts the whole vector ascending in place. Any other Array sharing the same storage
            /// sees the new order; an empty vector is left alone.
            /// </summary>
            public void Sort()
            {
		   int length = Length();
		   
		   if (length > 0)
			   QuickSort(0, length-1); 
            }

             /// <summary>
             /// Exchanges two elements given by one-based positions. If either position is outside
             /// 1..Length(), a warning is logged and nothing changes; equal positions leave the
             /// vector as it is.
             /// </summary>
             public void Swap(int row1, int row2)
             {
		 int length;
		 Numbers.Number x = new Numbers.Number(0);
		 
		 length = Length();   
		 
		 if ((row1 >= 1 && row1 <= length) && (row2 >= 1 && row2 <= length))
         {  
		   row1--;
		   row2--;
		   x = this.v[row1];
		   this.v[row1] = this.v[row2];
		   this.v[row2] = x;
         }
         else //the index is out of range; warning
	   Log.WarningMessage(13, 13, "Core.Arrays.Array.Swap");
             }
        }

        /// <summary>
        /// Shared by every instance: Initialize fills with it, and Normalize compares against it
        /// and writes it over values below Epsilon.
        /// </summary>
        private static Numbers.Number zero = new Numbers.Number(0);
        /// <summary>
        /// Methods compare copyDepth with the current value of deepCopy, so these two fields work
        /// as named true and false arguments for Copy, GetArray and SetArray. Assigning a new value
        /// to either would change what those calls mean.
        /// </summary>
        public static bool deepCopy = true, shallowCopy = false;

        /// <summary>
        /// A null input gives an empty vector. Otherwise each byte goes through
        /// Numbers.Card8ToNumber into a new Number[], which the result adopts with shallowCopy; no
        /// one else holds that array, so it is not copied again. The other ArrayXToArray converters
        /// below follow this same pattern with their own Numbers conversion.
        /// </summary>
        public static Arrays.Array ArrayCard8ToArray(byte[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Card8ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayCard16ToArray(ushort[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Card16ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayCard32ToArray(uint[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Card32ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        /// <summary>
        /// Each ulong goes through Numbers.Card64ToNumber; how large values are represented is up
        /// to that method.
        /// </summary>
        public static Arrays.Array ArrayCard64ToArray(ulong[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Card64ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayInt8ToArray(sbyte[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Int8ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayInt16ToArray(short[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Int16ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayInt32ToArray(int[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Int32ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayInt64ToArray(long[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Int64ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayReal32ToArray(float[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Real32ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        public static Arrays.Array ArrayReal64ToArray(double[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.Real64ToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        /// <summary>
        /// Each string is converted by Numbers.StringToNumber, so the value given to text that
        /// isn't a number is whatever that method returns; a null string array gives an empty
        /// vector.
        /// </summary>
        public static Arrays.Array ArrayStringToArray(string[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    int i, length;
    Numbers.Number[] x;

    if (r != null)
    {
      length = r.GetLength(0);
      x = new Numbers.Number[length];
      for (i = 0; i <= length - 1; i += 1) {

        x[i] = Numbers.StringToNumber(r[i]);
      }
      a.SetArray(x, shallowCopy);
    }

    return a;
        }

        /// <summary>
        /// Unlike the other converters, this one deep-copies, because the caller still holds r and
        /// shares its elements otherwise.
        /// </summary>
        public static Arrays.Array ArrayNumberToArray(Numbers.Number[] r)
        {
    Arrays.Array a = new Arrays.Array(0);
    if (r != null)
      a.SetArray(r, deepCopy);

    return a;
        }

        /// <summary>
        /// Reads r's storage without copying, then deep-copies it into l, so l never shares storage
        /// with r afterwards. An empty r yields null from GetArray, and SetArray then empties l. If
        /// l already has r's length, l's current Number[] is overwritten in place, so any vector
        /// sharing it also sees the new values.
        /// </summary>
        public static void op_Assign(ref Arrays.Array l, Arrays.Array r)
        {
	  l.SetArray(r.GetArray(shallowCopy), deepCopy);
        }

        /// <summary>
        /// Converts the primitive array, then assigns it through the Array overload, so the values
        /// are copied a second time into l's storage. The overloads for the other element types
        /// below do the same with their own converters.
        /// </summary>
        public static void op_Assign(ref Arrays.Array l, byte[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayCard8ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, ushort[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayCard16ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, uint[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayCard32ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, ulong[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayCard64ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, sbyte[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayInt8ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, short[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayInt16ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, int[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayInt32ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, long[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayInt64ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, float[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayReal32ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, double[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayReal64ToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, string[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayStringToArray(r));
        }

        public static void op_Assign(ref Arrays.Array l, Numbers.Number[] r)
        {
	  Arrays.op_Assign(ref l, Arrays.ArrayNumberToArray(r));
        }

        /// <summary>
        /// Unary minus: returns a negated copy and leaves a unchanged.
        /// </summary>
        public static Arrays.Array op_Subtraction(Arrays.Array a)
        {
	  Arrays.Array r = a.Negative();
	  return r;
        }

        /// <summary>
        /// Element-by-element equality through Array.Equals; vectors of different lengths are never
        /// equal.
        /// </summary>
        public static bool op_Equality(Arrays.Array l, Arrays.Array r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(r);
	  return nonreturn;
        }

        /// <summary>
        /// A null byte array converts to an empty vector, so it compares equal to an empty Array.
        /// The other primitive overloads below behave the same way.
        /// </summary>
        public static bool op_Equality(Arrays.Array l, byte[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayCard8ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, ushort[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayCard16ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, uint[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayCard32ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, ulong[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayCard64ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, sbyte[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayInt8ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, short[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayInt16ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, int[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayInt32ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, long[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayInt64ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, float[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayReal32ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, double[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayReal64ToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, string[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayStringToArray(r));
	  return nonreturn;
        }

        public static bool op_Equality(Arrays.Array l, Numbers.Number[] r)
        {
	  bool nonreturn;
	  nonreturn = l.Equals(Arrays.ArrayNumberToArray(r));
	  return nonreturn;
        }

        /// <summary>
        /// The primitive left side is converted and then copied into t through op_Assign; the extra
        /// copy gives the same result as converting directly, so the comparison still depends only
        /// on lengths and element values.
        /// </summary>
        public static bool op_Equality(byte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard8ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(ushort[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard16ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(uint[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard32ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(ulong[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard64ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(sbyte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt8ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(short[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt16ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(int[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt32ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(long[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt64ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(float[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal32ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(double[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal64ToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(string[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayStringToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        public static bool op_Equality(Numbers.Number[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
	  bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayNumberToArray(l));
	  nonreturn = t.Equals(r);
	  return nonreturn;
        }

        /// <summary>
        /// True whenever Equals is false; the conditional is the same as plain negation.
        /// </summary>
        public static bool op_Inequality(Arrays.Array l, Arrays.Array r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(r) ? true : false;
      return nonreturn;
        }

        /// <summary>
        /// Converts the primitive side first, so a null array counts as an empty vector here too.
        /// </summary>
        public static bool op_Inequality(Arrays.Array l, byte[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayCard8ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, ushort[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayCard16ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, uint[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayCard32ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, ulong[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayCard64ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, sbyte[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayInt8ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, short[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayInt16ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, int[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayInt32ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, long[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayInt64ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, float[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayReal32ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, double[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayReal64ToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, string[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayStringToArray(r)) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Arrays.Array l, Numbers.Number[] r)
        {
      bool nonreturn;
	  nonreturn = !l.Equals(Arrays.ArrayNumberToArray(r)) ? true : false;
      return nonreturn;
        }

        /// <summary>
        /// Same conversion and copy as the reversed op_Equality overloads, with the result negated.
        /// </summary>
        public static bool op_Inequality(byte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard8ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(ushort[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard16ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(uint[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard32ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(ulong[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard64ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(sbyte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt8ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(short[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt16ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(int[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt32ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(long[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt64ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(float[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal32ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(double[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal64ToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(string[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayStringToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        public static bool op_Inequality(Numbers.Number[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      bool nonreturn;
	  Arrays.op_Assign(ref t, Arrays.ArrayNumberToArray(l));
	  nonreturn = !t.Equals(r) ? true : false;
      return nonreturn;
        }

        /// <summary>
        /// Elementwise sum via Add. A length mismatch logs a warning and returns an empty vector,
        /// so the result's Length() is worth checking when the lengths are not known to match.
        /// </summary>
        public static Arrays.Array op_Addition(Arrays.Array l, Arrays.Array r)
        {
	  Arrays.Array rr = l.Add(r);
	  return rr;
        }

        /// <summary>
        /// The primitive right side is converted first, so a null array is an empty vector and
        /// matches only an empty l.
        /// </summary>
        public static Arrays.Array op_Addition(Arrays.Array l, byte[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayCard8ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, ushort[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayCard16ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, uint[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayCard32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, ulong[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayCard64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, sbyte[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayInt8ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, short[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayInt16ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, int[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayInt32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, long[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayInt64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, float[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayReal32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, double[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayReal64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, string[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayStringToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Addition(Arrays.Array l, Numbers.Number[] r)
        {
	  Arrays.Array rr = l.Add(Arrays.ArrayNumberToArray(r));
	  return rr;
        }

        /// <summary>
        /// The primitive left side is converted and copied into t, then added; addition order does
        /// not change the result.
        /// </summary>
        public static Arrays.Array op_Addition(byte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard8ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(ushort[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard16ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(uint[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard32ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(ulong[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard64ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(sbyte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt8ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(short[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt16ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(int[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt32ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(long[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt64ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(float[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal32ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(double[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal64ToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(string[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayStringToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        public static Arrays.Array op_Addition(Numbers.Number[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayNumberToArray(l));
	  rr = t.Add(r);
	  return rr;
        }

        /// <summary>
        /// Elementwise difference l minus r via Subtract, with the same warning-and-empty rule on
        /// length mismatch.
        /// </summary>
        public static Arrays.Array op_Subtraction(Arrays.Array l, Arrays.Array r)
        {
	  Arrays.Array rr = l.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, byte[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayCard8ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, ushort[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayCard16ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, uint[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayCard32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, ulong[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayCard64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, sbyte[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayInt8ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, short[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayInt16ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, int[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayInt32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, long[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayInt64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, float[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayReal32ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, double[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayReal64ToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, string[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayStringToArray(r));
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Arrays.Array l, Numbers.Number[] r)
        {
	  Arrays.Array rr = l.Subtract(Arrays.ArrayNumberToArray(r));
	  return rr;
        }

        /// <summary>
        /// Computes primitive minus Array, keeping the operand order, so {5,5} minus an Array {1,2}
        /// gives {4,3}.
        /// </summary>
        public static Arrays.Array op_Subtraction(byte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard8ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(ushort[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard16ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(uint[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard32ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(ulong[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayCard64ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(sbyte[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt8ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(short[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt16ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(int[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt32ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(long[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayInt64ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(float[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal32ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(double[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayReal64ToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(string[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayStringToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        public static Arrays.Array op_Subtraction(Numbers.Number[] l, Arrays.Array r)
        {
      Arrays.Array t = new Arrays.Array(0);
      Arrays.Array rr;
	  Arrays.op_Assign(ref t, Arrays.ArrayNumberToArray(l));
	  rr = t.Subtract(r);
	  return rr;
        }

        /// <summary>
        /// Scalar times vector, with the scalar on the left only. The scalar is converted to a
        /// Number and every element is multiplied by it. Example: 2 times {1,3} gives {2,6}.
        /// </summary>
        public static Arrays.Array op_Multiply(byte l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Card8ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(ushort l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Card16ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(uint l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Card32ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(ulong l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Card64ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(sbyte l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Int8ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(short l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Int16ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(int l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Int32ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(long l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Int64ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(float l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Real32ToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(double l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.Real64ToNumber(l));
	  return rr;
        }

        /// <summary>
        /// The string scalar is converted by Numbers.StringToNumber before multiplying.
        /// </summary>
        public static Arrays.Array op_Multiply(string l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(Numbers.StringToNumber(l));
	  return rr;
        }

        public static Arrays.Array op_Multiply(Numbers.Number l, Arrays.Array r)
        {
	  Arrays.Array rr = r.Multiply(l);
	  return rr;
        }

        /// <summary>
        /// Vector divided by a scalar, with the scalar on the right only. Every element is divided
        /// by the converted scalar into a new vector, and l is unchanged.
        /// </summary>
        public static Arrays.Array op_Division(Arrays.Array l, byte r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Card8ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, ushort r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Card16ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, uint r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Card32ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, ulong r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Card64ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, sbyte r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Int8ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, short r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Int16ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, int r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Int32ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, long r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Int64ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, float r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Real32ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, double r)
        {
	  Arrays.Array rr = l.Divide(Numbers.Real64ToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, string r)
        {
	  Arrays.Array rr = l.Divide(Numbers.StringToNumber(r));
	  return rr;
        }

        public static Arrays.Array op_Division(Arrays.Array l, Numbers.Number r)
        {
	  Arrays.Array rr = l.Divide(r);
	  return rr;
        }

        /// <summary>
        /// Sum of absolute values, read through the one-based indexer, so the loop runs from 1 to
        /// Length(). Example: {3,-4} gives 7. An empty vector returns new Number(0).
        /// </summary>
        public static Numbers.Number OneNorm(Arrays.Array v)
        {
    int i;
    Numbers.Number x = new Numbers.Number(0);
    
    for (i = 1; i <= (v.Length()); i += 1) {

      x = Numbers.op_Addition(x, Math.Abs(v[i]));
    }
    
    return x;
        }

        /// <summary>
        /// Square root of the sum of squares. Example: {3,-4} gives sqrt(9+16) = 5.
        /// </summary>
        public static Numbers.Number TwoNorm(Arrays.Array v)
        {
    Numbers.Number x = new Numbers.Number(0);
    Numbers.Number y = new Numbers.Number(0);
    int i;
    
    for (i = 1; i <= (v.Length()); i += 1) 
    {
      x = v[i];
      y = Numbers.op_Addition(y, Numbers.op_Multiply(x, x));
    }
    y = Math.Sqrt(y);
    return y;
        }

        /// <summary>
        /// Largest absolute element. The search starts from new Number(0), which an empty vector
        /// returns unchanged. Example: {3,-4} gives 4.
        /// </summary>
        public static Numbers.Number InfinityNorm(Arrays.Array v)
        {
    Numbers.Number x = new Numbers.Number(0), y = new Numbers.Number(0);
    int i;
    for (i = 1; i <= (v.Length()); i += 1) 
    {
      y = Math.Abs(v[i]);
      if (Numbers.op_LessThan(x, y))
        x = y;
    }
    
    return x;
        }
        
	public static void _empty()
	{
	}
    }
}
