/*
 * Provides a dense two-dimensional matrix of Number values with 1-based public indexing, plus
 * static conversion, operator-style and norm helpers. The Matrix struct holds a single Number[,]
 * that is null for the empty 0 by 0 matrix, where Rows and Columns report 0 and most loops do
 * nothing. The struct's methods either change the stored array in place or allocate a fresh
 * result. On a shape mismatch or bad index they log a warning and leave the target unchanged, or
 * return an empty or NaN result, instead of throwing. The static helpers convert typed
 * two-dimensional arrays into Matrix values and then route through Equals, Add, Subtract, Multiply
 * and Divide.
 */
namespace Galnelin.Core
{
  using static Galnelin.Core.Numbers;
  using Array = Galnelin.Core.Arrays.Array;
  using Galnelin.RTL;
  using System.IO;
  using System;

  /// <summary>
  /// Holder for the nested Matrix struct and the static helpers; the private constructor below
  /// blocks instances, so everything here is reached through static members or the struct.
  /// </summary>
  public sealed class Matrices
  {
    #region Local types and fields
    /// <summary>
    /// Value type wrapping one array reference, so assigning a Matrix copies only the reference.
    /// Both copies then share their elements until one of them is given a different array through
    /// Initialize with a new shape, Load, SetMatrix or Nullify.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    public struct Matrix
    {
      #region Local fields
      /// <summary>
      /// Storage with 0-based indices; null stands for the empty matrix, and the public accessors
      /// convert from the 1-based indices callers pass.
      /// </summary>
      private Number[,] m;
      #endregion Local fields

      /// <summary>
      /// The argument is ignored; it only gives a constructor distinct from the default one. The
      /// this() call zeroes the struct so the field is definitely assigned before Nullify runs, and
      /// the result is the empty matrix.
      /// </summary>
      public Matrix(int _fict) : this()
      {
        Nullify();
      }
      /// <summary>
      /// Shapes the matrix to nbrRows by nbrCols and fills every element with zero. When the shape
      /// already matches, the existing array is kept and overwritten, so any other Matrix sharing
      /// that array sees the zeros too. A zero or negative dimension yields the empty matrix.
      /// </summary>
      public void Initialize(
        int nbrRows,
        int nbrCols
      )
      {
        if ( nbrRows == Rows() && nbrCols == Columns() ) {}
        else
          if ( nbrRows > 0 && nbrCols > 0 ) m = new Number[nbrRows, nbrCols];
          else m = null;
        // The four branches split on whether each dimension is 1 or larger, but each fills the
        // whole array; for example 1 by 3 takes the single-row branch and writes m[0,0], m[0,1]
        // and m[0,2]. Any other shape falls to the last else, which leaves the matrix empty.
        if ( nbrRows > 1 && nbrCols > 1 ) {
          for ( int row = 0; row <= nbrRows - 1; row++ )
            for ( int col = 0; col <= nbrCols - 1; col++ ) 
              m[row,col] = zero;
        } else if ( nbrRows == 1 && nbrCols > 1 ) {
          for ( int col = 0; col <= nbrCols - 1; col++ )  
            m[0,col] = zero;
        } else if ( nbrRows > 1 && nbrCols == 1 ) {
          for ( int row = 0; row <= nbrRows - 1; row++ ) 
            m[row,0] = zero;
        } else if ( nbrRows == 1 && nbrCols == 1 ) {
          m[0,0] = zero;
        } else
          m = null;
      }
      //#####################################################################
      //
      //  Primitive operations
      //
      //#####################################################################
      public int Rows()
      {
        int r;
        // GetLength(0) is the row count; a null array reports 0 so callers can loop up to Rows()
        // without a null check.
        if ( m != null ) r = m.GetLength(0);
        else r = 0;
        return r;
      }
      public int Columns()
      {
        int c;
        // GetLength(1) is the column count, again 0 for the empty matrix.
        if ( m != null ) c = m.GetLength(1);
        else c = 0;
        return c;
      }
      //#####################################################################
      //
      //  Conversion operations
      //
      //#####################################################################
      public void Nullify()
      {
        // Only this struct's reference is dropped; another Matrix sharing the array keeps it and
        // its values.
        m = null;
      }
      /// <summary>
      /// Returns a new matrix of the same shape with every element zero, not a copy of the values;
      /// an empty source gives an empty result.
      /// </summary>
      public Matrix Clone()
      {
        Matrix rslt = new Matrix();
        rslt.Initialize(Rows(), Columns());
        return rslt;
      }
      public Matrix Copy(
        bool copyDepth
      )
      {
        int w, b, nbrRows, nbrCols;
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        // With deepCopy and at least one row, a new array is allocated and each element copied;
        // otherwise the result shares this matrix's array, so writes through either one show in
        // both. An empty source yields an empty result in either mode.
        if ( copyDepth == deepCopy && nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( w = 0; w <= nbrRows - 1; w++ )
            for ( b = 0; b <= nbrCols - 1; b++ ) 
              rslt.m[w,b] = m[w,b];
        } else {
          rslt.m = m;
        }
        return rslt;
      }
      /// <summary>
      /// Reads the layout Store writes: a 32-bit row count, a 32-bit column count, then rows times
      /// columns doubles in row-major order.
      /// </summary>
      public void Load(
        BinaryReader br
      )
      {
        int w, b, nbrRows, nbrCols;
        Number n = new Number();
        nbrRows = br.ReadInt32();
        nbrCols = br.ReadInt32();
        // A row count of 0 empties the matrix and reads no element values, which matches what
        // Store writes for an empty matrix.
        if ( nbrRows == 0 ) {
          Nullify();
        } else {
          // When the stored shape already matches, the current array is reused and overwritten,
          // which also changes any Matrix sharing it.
          if ( Rows() == nbrRows && Columns() == nbrCols ) {}
          else m = new Number[nbrRows, nbrCols];
          // Values come in row-major order, so for a 2 by 3 matrix the six doubles fill m[0,0],
          // m[0,1], m[0,2], then m[1,0], m[1,1], m[1,2].
          for ( w = 0; w <= nbrRows - 1; w++ )
            for ( b = 0; b <= nbrCols - 1; b++ ) {
              n.Set(br.ReadDouble());
              m[w,b] = n;
            }
        }
      }
      /// <summary>
      /// Writes the row and column counts, then every element as a double from Get in row-major
      /// order, the order Load reads back. An empty matrix writes 0 and 0 and nothing else.
      /// </summary>
      public void Store(
        BinaryWriter bw
      )
      {
        int n, irow, jcol, nbrRows, nbrCols;
        Number x = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        bw.Write(nbrRows);
        bw.Write(nbrCols);
        bw.Flush();
        n = 0;
        for ( irow = 0; irow <= nbrRows - 1; irow++ )
          for ( jcol = 0; jcol <= nbrCols - 1; jcol++ ) {
            n++;
            x = m[irow,jcol];
            bw.Write(x.Get());
            // The writer is flushed after each group of ten values and once more at the end; for
            // 25 values that means flushes after the 10th and 20th value plus the final one.
            if ( n == 10 ) {
              n = 0;
              bw.Flush();
            }
          }
        bw.Flush();
      }

      //#####################################################################
      //
      //  Accessor and modifier operations
      //
      //#####################################################################
      public Number this[int row, int col]
      {
        get
        {
          Number x = new Number();
          // Row and column are 1-based, so this[1,1] reads m[0,0]. Outside 1..Rows() or
          // 1..Columns(), including any index on an empty matrix, a warning is logged.
          if ( row >= 1 && row <= Rows() && col >= 1 && col <= Columns() ) {
            row--;
            col--;
            x = m[row, col];
          } else {
            Log.WarningMessage(13, 9, "Core.Matrices.Matrix.Get");
            // NaN is returned in place of an element so the caller gets a value instead of an
            // exception.
            x = NaN;
          }
          return x;
        }
        set
        {
          // Same 1-based check as the getter; an out-of-range write is dropped after a warning, so
          // the matrix never grows through the indexer.
          if ( row >= 1 && row <= Rows() && col >= 1 && col <= Columns() ) {
            row--;
            col--;
            m[row,col] = value;
          } else 
            Log.WarningMessage(13, 19, "Core.Matrices.Matrix.Set");
        }
      }
      /// <summary>
      /// Copies one 1-based row into a fresh Number array and hands that array to the result with
      /// shallowCopy, so the result keeps that new array and not the matrix's storage.
      /// </summary>
      public Array GetRow(
        int row
      )
      {
        Number[] v;
        int col, nbrCols;
        Array dummy = new Array();
        nbrCols = Columns();
        if ( nbrCols > 0 ) {
          if ( row >= 1 && row <= Rows() ) {
            v = new Number[nbrCols];
            row--;
            for ( col = 0; col <= nbrCols - 1; col++ ) 
              v[col] = m[row, col];
            dummy.SetArray(v, shallowCopy);
          } else {
            // A bad row index gives an empty Array after the warning, while a matrix with no
            // columns gives an Array initialized to length 0.
            Log.WarningMessage(13, 14, "Core.Matrices.Matrix.GetRow");
            dummy.Nullify();
          }
        } else 
          dummy.Initialize(0);
        return dummy;
      }
      /// <summary>
      /// Copies v into the given 1-based row. v must have exactly Columns() elements and is read
      /// with 1-based indices, so v[1] lands in m[row,0]; on any mismatch the row is left unchanged
      /// and a warning is logged.
      /// </summary>
      public void SetRow(
        int row, 
        Array v
      )
      {
        int col;
        int max = Columns();
        if ( row >= 1 && row <= Rows() && v.Length() == max ) {
          row--;
          for ( col = 1; col <= max; col++ ) 
            m[row, col - 1] = v[col];
        } else 
          Log.WarningMessage(13, 16, "Core.Matrices.Matrix.SetRow");
      }
      /// <summary>
      /// Column counterpart of GetRow: copies one 1-based column into a fresh array owned by the
      /// returned Array.
      /// </summary>
      public Array GetColumn(
        int col
      )
      {
        Number[] v;
        int row, nbrRows;
        Array dummy = new Array();
        nbrRows = Rows();
        if ( nbrRows > 0 ) {
          if ( col >= 1 && col <= Columns() ) {
            v = new Number[nbrRows];
            col--;
            for ( row = 0; row <= nbrRows - 1; row++ ) 
              v[row] = m[row, col];
            dummy.SetArray(v, shallowCopy);
          } else {
            Log.WarningMessage(13, 14, "Core.Matrices.Matrix.GetColumn");
            // On a bad column index the result is an Array initialized to Rows() elements, not an
            // empty one as GetRow returns.
            dummy.Initialize(nbrRows);
          }
        } else 
          dummy.Initialize(0);
        return dummy;
      }
      /// <summary>
      /// Copies v into the given 1-based column; v must have exactly Rows() elements and is read
      /// from index 1, so v[1] goes to m[0,col].
      /// </summary>
      public void SetColumn(
        int col, 
        Array v
      )
      {
        int row;
        int max = Rows();
        if ( col >= 1 && col <= Columns() && v.Length() == max ) {
          col--;
          for ( row = 1; row <= max; row++ )  
            m[row - 1, col] = v[row];
        } else 
          Log.WarningMessage(13, 16, "Core.Matrices.Matrix.SetColumn");
      }
      /// <summary>
      /// Takes the main diagonal up to the smaller dimension; a 2 by 3 matrix yields m[0,0] and
      /// m[1,1]. An empty matrix gives an empty Array.
      /// </summary>
      public Array GetDiagonal()
      {
        Number[] v;
        int d, min, nbrRows, nbrCols;
        Array dummy = new Array();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( nbrRows > 0 ) {
          if ( nbrRows < nbrCols ) min = nbrRows;
          else min = nbrCols;
          v = new Number[min];
          for ( d = 0; d <= min - 1; d++ ) 
            v[d] = m[d, d];
          dummy.SetArray(v, shallowCopy);
        } else {
          dummy.Nullify();
        }
        return dummy;
      }
      /// <summary>
      /// Writes v onto the main diagonal. v must hold min(Rows, Columns) elements and is read
      /// 1-based, so v[d+1] goes to m[d,d]. For an empty matrix min is 0, so only a zero-length v
      /// passes the check and nothing is written.
      /// </summary>
      public void SetDiagonal(
        Array v
      )
      {
        int d, min;
        int nbrRows = Rows();
        int nbrCols = Columns();
        if ( nbrRows < nbrCols ) min = nbrRows;
        else min = nbrCols;
        if ( v.Length() == min ) {
          for ( d = 0; d <= min - 1; d++ ) 
            m[d, d] = v[d + 1];
        } else {
          Log.WarningMessage(13, 16, "Core.Matrices.Matrix.SetDiagonal");
        }
      }
      /// <summary>
      /// Returns a copy of the inclusive 1-based block startRow..endRow by startCol..endCol. On a 4
      /// by 4 matrix, (2, 3, 1, 2) gives a 2 by 2 result from m[1,0], m[1,1], m[2,0] and m[2,1].
      /// Reversed or out-of-range bounds log a warning and return an empty matrix.
      /// </summary>
      public Matrix GetSubMatrix(
        int startRow, 
        int endRow, 
        int startCol, 
        int endCol
      )
      {
        int row, col, nbrRows, nbrCols;
        Matrix r = new Matrix();
        // The sizes are computed before validation but only used after the check confirms each end
        // is not below its start, so there they are at least 1.
        nbrRows = endRow - startRow + 1;
        nbrCols = endCol - startCol + 1;
        if ( startRow <= endRow && startCol <= endCol 
          && startRow >= 1 && endRow <= Rows() 
          && startCol >= 1 && endCol <= Columns() 
        ) {
          // Shifting the starts to 0-based lets startRow + row address the source directly.
          startRow--;
          startCol--;
          r.m = new Number[nbrRows,nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )  
            for ( col = 0; col <= nbrCols - 1; col++ ) 
              r.m[row, col] = checked ( m[startRow + row, startCol + col] );
        } else {
          Log.WarningMessage(13, 15, "Core.Matrices.Matrix.GetSubMtx");
          r.Nullify();
        }
        return r;
      }
      /// <summary>
      /// Overwrites the block of this matrix whose top-left 1-based corner is (atRow, atCol) with
      /// all of a. The block must fit: a 2 by 2 at (3,3) fits a 4 by 4 since 3 + 2 - 1 is 4, but at
      /// (4,3) it is rejected with a warning and nothing changes.
      /// </summary>
      public void SetSubMatrix(
        int atRow, 
        int atCol, 
        Matrix a
      )
      {
        int row, col;
        if (
          atRow >= 1 
          && atRow + a.Rows() - 1 <= Rows() 
          && atCol >= 1 
          && atCol + a.Columns() - 1 <= Columns() 
        ) {
          // After the shift, a's element (row, col) maps to (atRow + row, atCol + col) in this
          // matrix's 0-based storage.
          atRow--;
          atCol--;
          for ( row = 0; row <= a.Rows() - 1; row++ )
            for ( col = 0; col <= a.Columns() - 1; col++ ) 
              checked {
                m[atRow + row, atCol + col] = a.m[row, col];
              }
        } else {
          Log.WarningMessage(13, 17, "Core.Matrices.Matrix.SetSubMtx");
        }
      }
      /// <summary>
      /// Returns the elements as a 0-based Number[,]. deepCopy yields a separate array; any other
      /// flag returns the internal array itself, so writes to it change this matrix. An empty
      /// matrix returns null in both modes.
      /// </summary>
      public Number[,] GetMatrix(
        bool copyDepth
      )
      {
        int row, col;
        int nbrRows = Rows();
        int nbrCols = Columns();
        Number[,] rslt;
        if ( nbrRows > 0 ) {
          if ( copyDepth == deepCopy ) {
            rslt = new Number[nbrRows, nbrCols];
            for ( row = 0; row <= nbrRows - 1; row++ )
              for ( col = 0; col <= nbrCols - 1; col++ ) 
                rslt[row, col] = m[row, col];
          } else 
            rslt = m;
        } else 
          rslt = null;
        return rslt;
      }
      /// <summary>
      /// Loads mtx into this matrix. With deepCopy the elements are copied, into the current array
      /// when the shape matches or into a newly allocated one otherwise; with any other flag this
      /// matrix adopts mtx, and later writes to either show in both. A null mtx empties the matrix.
      /// </summary>
      public void SetMatrix(
        Number[,] mtx, 
        bool copyDepth
      )
      {
        int row, col;
        if ( mtx != null ) {
          if ( copyDepth == deepCopy ) {
            int nbrRows = mtx.GetLength(0);
            int nbrCols = mtx.GetLength(1);
            if ( Rows() == nbrRows && Columns() == nbrCols ) {}
            else {
              Nullify();
              m = new Number[nbrRows, nbrCols];
            }
            for ( row = 0; row <= nbrRows - 1; row++ )
              for ( col = 0; col <= nbrCols - 1; col++ ) 
                m[row, col] = mtx[row, col];
          } else 
            m = mtx;
        } else 
          Nullify();
      }
      /// <summary>
      /// Compares shape first, then each element in row-major order with NotEqual, returning false
      /// at the first difference. Two empty matrices are equal. Taking a Matrix parameter, this
      /// overload is picked over object.Equals when the argument's static type is Matrix.
      /// </summary>
      public bool Equals(
        Matrix mtx
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        bool rslt;
        if ( mtx.Rows() == nbrRows && mtx.Columns() == nbrCols ) {
          // The do-while loops below run their body at least once, so the empty case must be
          // settled here before them.
          if ( nbrRows == 0 ) rslt = true;
          else {
            // Starting from -1 and incrementing first, the loops visit index 0 up to the last
            // index and stop when it has been compared.
            row = -1;
            do {
              row++;
              col = -1;
              do {
                col++;
                x = m[row, col];
                y = mtx.m[row, col];
                if ( x.NotEqual(y) ) {
                  return false;
                }
              } while ( ! ( col == nbrCols - 1 ) );
            } while ( ! ( row == nbrRows - 1 ) );
            rslt = true;
          }
        } else
          rslt = false;

        return rslt;
      }

      //#####################################################################
      //
      //  Query operations
      //
      //#####################################################################
      public bool IsAnArray()
      {
        // True for a single row or a single column, including a 1 by 1 matrix; an empty matrix
        // reports 0 for both and gives false.
        bool r = ( Rows() == 1 || Columns() == 1 );
        return r;
      }
      public bool IsARowVector()
      {
        bool r = ( Rows() == 1 );
        return r;
      }
      public bool IsAColumnVector()
      {
        bool r = ( Columns() == 1 );
        return r;
      }
      public bool IsANumber()
      {
        // True only for exactly one row and one column.
        bool r = ( Rows() == 1 && Columns() == 1 );
        return r;
      }
      //#####################################################################
      //
      //  Operations on *this
      //
      //#####################################################################
      public void Neg()
      {
        // Negates every element in place; an empty matrix is left as it is because Rows() and
        // Columns() are 0.
        int row, col;
        Number x = new Number();
        for ( row = 0; row <= Rows() - 1; row++ )
          for ( col = 0; col <= Columns() - 1; col++ ) {
            x = m[row, col];
            m[row, col] = x.Negative(); 
          }
      }
      /// <summary>
      /// Adds mtx element-wise into this matrix in place. Shapes must match exactly; otherwise a
      /// warning is logged and nothing changes. If mtx shares this matrix's array, each element is
      /// added to itself.
      /// </summary>
      public void IncBy(
        Matrix mtx
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( mtx.Rows() == nbrRows && mtx.Columns() == nbrCols ) {
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              x = m[row, col];
              y = mtx.m[row, col];
              m[row, col] = x.Add(y);
            }
        } else 
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.IncBy");
      }
      /// <summary>
      /// Subtracts mtx element-wise in place under the same shape rule as IncBy; an mtx that shares
      /// this array turns every element into x.Subtract(x).
      /// </summary>
      public void DecBy(
        Matrix mtx
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( mtx.Rows() == nbrRows && mtx.Columns() == nbrCols ) {
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              x = m[row, col];
              y = mtx.m[row, col];
              m[row, col] = x.Subtract(y);
            }
        } else 
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.DecBy");
      }
      /// <summary>
      /// Multiplies every element in place by x; no shape check is needed, and an empty matrix is
      /// unchanged.
      /// </summary>
      public void MulBy(
        Number x
      )
      {
        int row, col;
        Number y = new Number();
        for ( row = 0; row <= Rows() - 1; row++ )
          for ( col = 0; col <= Columns() - 1; col++ ) {
            y = m[row, col];
            m[row, col] = y.Multiply(x);
          }
      }
      /// <summary>
      /// Divides every element in place by x; what a zero divisor yields is decided by
      /// Number.Divide, not here.
      /// </summary>
      public void DivBy(
        Number x
      )
      {
        int row, col;
        Number y = new Number();
        for ( row = 0; row <= Rows() - 1; row++ )
          for ( col = 0; col <= Columns() - 1; col++ ) {
            y = m[row, col];
            m[row, col] = y.Divide(x);
          }
      }
      //#####################################################################
      //
      //  Operations on *this
      //
      //#####################################################################
      public Matrix Negative()
      {
        // Returns a negated copy in a new array and leaves this matrix unchanged; an empty matrix
        // gives an empty result.
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Matrix r = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( nbrRows > 0 ) {
          r.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              x = m[row, col];
              r.m[row, col] = x.Negative();
            }
        }
        return r;
      }
      /// <summary>
      /// Returns the element-wise sum in a new array, leaving both operands unchanged.
      /// </summary>
      public Matrix Add(
        Matrix r
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        // Matching shapes are required; on a mismatch a warning is logged and the empty matrix is
        // returned, as it also is when both operands are empty.
        if ( r.Rows() == nbrRows && r.Columns() == nbrCols ) {
          if ( nbrRows > 0 ) {
            rslt.m = new Number[nbrRows,nbrCols];
            for ( row = 0; row <= nbrRows - 1; row++ )
              for ( col = 0; col <= nbrCols - 1; col++ ) {
                x = m[row, col];
                y = r.m[row, col];
                rslt.m[row, col] = x.Add(y);
              }
          }
        } else
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.Add");
        return rslt;
      }
      /// <summary>
      /// Returns this minus r element by element, with the same shape rule and empty results as
      /// Add.
      /// </summary>
      public Matrix Subtract(
        Matrix r
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( r.Rows() == nbrRows && r.Columns() == nbrCols ) {
          if ( nbrRows > 0 ) {
            rslt.m = new Number[nbrRows,nbrCols];
            for ( row = 0; row <= nbrRows - 1; row++ )
              for ( col = 0; col <= nbrCols - 1; col++ ) {
                x = m[row, col];
                y = r.m[row, col];
                rslt.m[row, col] = x.Subtract(y);
              }
          }
        } else
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.Subtract");
        return rslt;
      }
      /// <summary>
      /// Returns a scaled copy in which each element is the old element's Multiply(x), element
      /// first and scalar second.
      /// </summary>
      public Matrix Multiply(
        Number x
      )
      {
        int row, col, nbrRows, nbrCols;
        Number y = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              y = m[row, col];
              rslt.m[row, col] = y.Multiply(x);
            }
        }
        return rslt;
      }
      /// <summary>
      /// Returns a copy in which each element is the old element's Divide(x); an empty matrix gives
      /// an empty result.
      /// </summary>
      public Matrix Divide(
        Number x
      )
      {
        int row, col, nbrRows, nbrCols;
        Number y = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              y = m[row, col];
              rslt.m[row, col] = y.Divide(x);
            }
        }
        return rslt;
      }
      /// <summary>
      /// Standard matrix product: element (row, col) is the sum over iter of m[row,iter] times
      /// r[iter,col]. A 2 by 3 times a 3 by 4 gives 2 by 4.
      /// </summary>
      public Matrix Dot(
        Matrix r
      )
      {
        int row, col, iter, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = r.Columns();
        // Requires Columns() equal to r.Rows() and at least one row; otherwise a warning is logged
        // and the empty matrix is returned.
        if ( Columns() == r.Rows() && nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )  
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              // z is reset for every output element; without it each sum would carry over the
              // previous element's total.
              z.Initialize();
              for ( iter = 0; iter <= Columns() - 1; iter++ ) {
                x = m[row, iter];
                y = r.m[iter, col];
                z = z.Add(x.Multiply(y));
              }
              rslt.m[row, col] = z;
            }
        } else 
          Log.WarningMessage(18, 19, "Core.Matrices.Matrix.Dot");
        return rslt;
      }
      /// <summary>
      /// Product with r transposed, without building the transpose: element (row, col) sums
      /// m[row,iter] times r[col,iter]. Both operands need the same column count; a 2 by 3 with a 4
      /// by 3 gives 2 by 4.
      /// </summary>
      public Matrix DotTranspose(
        Matrix r
      )
      {
        int row, col, iter, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Rows();
        nbrCols = r.Rows();
        if ( Columns() == r.Columns() && nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              z.Initialize();
              for ( iter = 0; iter <= Columns() - 1; iter++ ) {
                x = m[row, iter];
                y = r.m[col, iter];
                z = z.Add(x.Multiply(y));
              }
              rslt.m[row, col] = z; 
            }
        } else 
          Log.WarningMessage(18, 19, "Core.Matrices.Matrix.DotTranspose");
        return rslt;
      }
      /// <summary>
      /// Product of this matrix transposed with r: element (row, col) sums m[iter,row] times
      /// r[iter,col]. Both need the same row count; a 3 by 2 with a 3 by 4 gives 2 by 4.
      /// </summary>
      public Matrix TransposeDot(
        Matrix r
      )
      {
        int row, col, iter, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        Matrix rslt = new Matrix();
        nbrRows = Columns();
        nbrCols = r.Columns();
        // The result has Columns() rows, so it is the column count that must be positive for the
        // array to be allocated here.
        if ( Rows() == r.Rows() && nbrRows > 0 ) {
          rslt.m = new Number[nbrRows, nbrCols];
          for ( row = 0; row <= nbrRows - 1; row++ ) 
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              z.Initialize();
              for ( iter = 0; iter <= Rows() - 1; iter++ ) {
                x = m[iter, row];
                y = r.m[iter, col];
                z = z.Add(x.Multiply(y));
              }
              rslt.m[row, col] = z;
            }
        } else 
          Log.WarningMessage(18, 19, "Core.Matrices.Matrix.TransposeDot");
        return rslt;
      }
      /// <summary>
      /// Matrix times column vector: entry row is the sum of m[row,iter] times the iter-th element
      /// of r, and r must have Columns() elements. For [[1,2],[3,4]] and r = (1,1) the result is
      /// (3,7).
      /// </summary>
      public Array Contract(
        Array r
      )
      {
        Number[] rslt; 
        Number[] cols;
        int row, iter;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        Array dummy = new Array();
        // On a length mismatch or an empty matrix, the returned Array is the freshly constructed
        // one with no data set, after a warning.
        if ( Columns() == r.Length() && Rows() > 0 ) {
          rslt = new Number[Rows()];
          // The shallow view of r's storage is only read here, so no copy is made; cols is indexed
          // from 0, while r itself is indexed from 1.
          cols = r.GetArray(shallowCopy);
          for ( row = 0; row <= Rows() - 1; row++ ) {
            z.Initialize();
            for ( iter = 0; iter <= Columns() - 1; iter++ ) {
              x = m[row, iter];
              y = cols[iter];
              z = z.Add(x.Multiply(y));
            }
            rslt[row] = z;
          }
          dummy.SetArray(rslt, shallowCopy);
        } else 
          Log.WarningMessage(18, 19, "Core.Matrices.Matrix.Contract");
        return dummy;
      }
      /// <summary>
      /// Row vector times matrix, equal to the transpose times r: entry col sums m[iter,col] times
      /// r's iter-th element, and r must have Rows() elements. For [[1,2],[3,4]] and r = (1,1) the
      /// result is (4,6).
      /// </summary>
      public Array TransposeContract(
        Array r
      )
      {
        Number[] rslt;
        Number[] rows;
        int col, iter;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        Array dummy = new Array();
        if ( Rows() == r.Length() && Columns() > 0 ) {
          rslt = new Number[Columns()];
          rows = r.GetArray(shallowCopy);
          for ( col = 0; col <= Columns() - 1; col++ ) {
            z.Initialize();
            for ( iter = 0; iter <= Rows() - 1; iter++ ) {
              x = m[iter, col];
              y = rows[iter];
              z = z.Add(x.Multiply(y));
            }
            rslt[col] = z;
          }
          dummy.SetArray(rslt, shallowCopy);
        } else 
          Log.WarningMessage(18, 19, "Core.Matrices.Matrix.TransposeContract");
        return dummy;
      }
      /// <summary>
      /// Sums m[row,col] times r[col,row] over all elements, which equals the trace of this times
      /// r. r must have the transposed shape, so a 2 by 3 pairs with a 3 by 2. For [[1,2],[3,4]]
      /// with itself the sum is 1 + 6 + 6 + 16 = 29.
      /// </summary>
      public Number DoubleDot(
        Matrix r
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( r.Rows() == nbrCols && r.Columns() == nbrRows ) {
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              x = m[row, col];
              y = r.m[col, row];
              z = z.Add(x.Multiply(y));
            }
        } else {
          // On a shape mismatch a warning is logged and NaN returned in place of a sum.
          Log.WarningMessage(18, 9, "Core.Matrices.Matrix.DoubleDot");
          z = NaN;
        }
        return z;
      }
      /// <summary>
      /// Sums the products of matching elements, the trace of this transposed times r; the shapes
      /// must be equal, else NaN after a warning. For a matrix with itself this is the sum of
      /// squares, which FrobeniusNorm uses; [[1,2],[3,4]] gives 30.
      /// </summary>
      public Number TransposeDoubleDot(
        Matrix r
      )
      {
        int row, col, nbrRows, nbrCols;
        Number x = new Number();
        Number y = new Number();
        Number z = new Number();
        nbrRows = Rows();
        nbrCols = Columns();
        if ( r.Rows() == nbrRows && r.Columns() == nbrCols ) {
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              x = m[row, col];
              y = r.m[row, col];
              z = z.Add(x.Multiply(y));
            }
        } else {
          Log.WarningMessage(18, 9, "Core.Matrices.Matrix.TransposeDoubleDot");
          z = NaN;
        }
        return z;
      }
      /// <summary>
      /// Divides the matrix in place by its largest absolute element and returns that divisor
      /// through scaleFactor, then sets entries whose scaled magnitude is below Epsilon to exactly
      /// zero. For entries 2 and -4 the factor is 4 and the entries become 0.5 and -1.
      /// </summary>
      public void Normalize(
        ref Number scaleFactor
      )
      {
        Number a = new Number();
        Number b = new Number();
        int row, col;
        int nbrRows = Rows();
        int nbrCols = Columns();
        scaleFactor.Initialize();
        for ( row = 0; row <= nbrRows - 1; row++ )
          for ( col = 0; col <= nbrCols - 1; col++ ) 
            if ( zero.LessThan(m[row, col]) ) {
              if ( scaleFactor.LessThan(m[row, col]) ) scaleFactor = m[row, col];
            } else {
              b = m[row, col]; 
              a = b.Negative();
              if ( scaleFactor.LessThan(a) ) scaleFactor = a;
            }
        // Only a factor greater than zero is divided by; otherwise the matrix is left untouched
        // and no entry is snapped to zero.
        if ( scaleFactor.GreaterThan(zero) ) {
          for ( row = 0; row <= nbrRows - 1; row++ )
            for ( col = 0; col <= nbrCols - 1; col++ ) {
              b = m[row, col].Divide(scaleFactor);
              m[row, col] = b;
              // A scaled value with magnitude under Epsilon becomes exactly zero whichever its
              // sign, so tiny residues do not survive normalization.
              if ( b.GreaterThan(zero) ) {
                if ( b.LessThan(Epsilon) ) m[row, col] = zero;
              } else {
                a = b.Negative();
                if ( a.LessThan(Epsilon) ) m[row, col] = zero;
              }
            }
        }
      }
      /// <summary>
      /// Exchanges two 1-based rows element by element; equal indices leave the matrix unchanged,
      /// and an index outside 1..Rows() logs a warning without changing anything.
      /// </summary>
      public void SwapRows(
        int row1, 
        int row2
      )
      {
        int col, max;
        Number temp = new Number();
        max = Rows();
        if ( row1 >= 1 && row1 <= max && row2 >= 1 && row2 <= max ) {
          row1--;
          row2--;
          for ( col = 0; col <= Columns() - 1; col++ ) {
            temp = m[row1, col];
            m[row1, col] = m[row2, col];
            m[row2, col] = temp;
          }
        } else 
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.SwapRows");
      }
      /// <summary>
      /// Exchanges two 1-based columns element by element, with the same index rule as SwapRows
      /// against Columns().
      /// </summary>
      public void SwapColumns(
        int col1, 
        int col2
      )
      {
        int row, max;
        Number temp = new Number();
        max = Columns();
        if ( col1 >= 1 && col1 <= max && col2 >= 1 && col2 <= max ) {
          col1--;
          col2--;
          for ( row = 0; row <= Rows() - 1; row++ ) {
            temp = m[row, col1];
            m[row, col1] = m[row, col2];
            m[row, col2] = temp;
          }
        } else 
          Log.WarningMessage(13, 19, "Core.Matrices.Matrix.SwapColumns");
      }
    }
    #endregion Local types and fields
    #region Local methods

    //#####################################################################
    //
    //  Assignment operations
    //
    //#####################################################################
    #region Local assignment operations
    public static Matrix MatrixCard8ToMatrix(
      byte[,] r
    )
    {
      // Converts each byte through Card8ToNumber into a freshly allocated Number array and lets
      // the result adopt it with shallowCopy; no other reference to that array remains after
      // return. A null input gives the empty matrix from the Matrix(int) constructor.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Card8ToNumber(r[i, j]);
        // Adopting rather than copying avoids a second pass over the elements, since this array
        // was built only for the result.
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixCard16ToMatrix(
      ushort[,] r
    )
    {
      // Same pattern as MatrixCard8ToMatrix, with Card16ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Card16ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixCard32ToMatrix(
      uint[,] r
    )
    {
      // Same pattern, with Card32ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Card32ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixCard64ToMatrix(
      ulong[,] r
    )
    {
      // Same pattern, with Card64ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Card64ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixInt8ToMatrix(
      sbyte[,] r
    )
    {
      // Same pattern, with Int8ToNumber for each signed byte.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Int8ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixInt16ToMatrix(
      short[,] r
    )
    {
      // Same pattern, with Int16ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Int16ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixInt32ToMatrix(
      int[,] r
    )
    {
      // Same pattern, with Int32ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Int32ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixInt64ToMatrix(
      long[,] r
    )
    {
      // Same pattern, with Int64ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Int64ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixReal32ToMatrix(
      float[,] r
    )
    {
      // Same pattern, with Real32ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = Real32ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixReal64ToMatrix(
      double[,] r
    )
    {
      // Same pattern, with Real64ToNumber for each element.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i,j] = Real64ToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    public static Matrix MatrixStringToMatrix(
      string[,] r
    )
    {
      // Same pattern, with StringToNumber for each element; what a string that is not a number
      // yields is decided by that function.
      int i, j, nbrRows, nbrCols;
      Matrix rslt = new Matrix(0);
      Number[,] m;
      if ( r != null ) {
        nbrRows = r.GetLength(0);
        nbrCols = r.GetLength(1);
        m = new Number[nbrRows, nbrCols];
        for ( i = 0; i <= nbrRows - 1; i++ )
          for ( j = 0; j <= nbrCols - 1; j++ ) 
            m[i, j] = StringToNumber(r[i, j]);
        rslt.SetMatrix(m, shallowCopy);
      }
      return rslt;
    }
    /// <summary>
    /// Unlike the typed converters, the input array belongs to the caller, so it is copied with
    /// deepCopy and later changes to r do not reach the result. A null r gives a default, empty
    /// matrix.
    /// </summary>
    public static Matrix MatrixNumberToMatrix(
      Number[,] r
    )
    {
      Matrix rslt = new Matrix();
      if ( r != null ) {
        rslt.SetMatrix(r, deepCopy);
      }
      return rslt;
    }
    public static void op_Assign(
      ref Matrix l, 
      Matrix r
    )
    {
      // GetMatrix with shallowCopy lends r's internal array and SetMatrix with deepCopy copies it
      // into l. A new array is allocated only when l's shape differs; otherwise l's current array
      // is overwritten, so l stays shared with whatever already shared it. An empty r empties l.
      l.SetMatrix(r.GetMatrix(shallowCopy), deepCopy);
    }
    public static void op_Assign(
      ref Matrix l, 
      byte[,] r
    )
    {
      // The converted matrix is a temporary; the Matrix overload then copies its values into l.
      // The other typed overloads below follow the same two steps.
      op_Assign(ref l, MatrixCard8ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      ushort[,] r
    )
    {
      op_Assign(ref l, MatrixCard16ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      uint[,] r
    )
    {
      op_Assign(ref l, MatrixCard32ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      ulong[,] r
    )
    {
      op_Assign(ref l, MatrixCard64ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      sbyte[,] r
    )
    {
      op_Assign(ref l, MatrixInt8ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      short[,] r
    )
    {
      op_Assign(ref l, MatrixInt16ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      int[,] r
    )
    {
      op_Assign(ref l, MatrixInt32ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      long[,] r
    )
    {
      op_Assign(ref l, MatrixInt64ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      float[,] r
    )
    {
      op_Assign(ref l, MatrixReal32ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      double[,] r
    )
    {
      op_Assign(ref l, MatrixReal64ToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      string[,] r
    )
    {
      op_Assign(ref l, MatrixStringToMatrix(r));
    }
    public static void op_Assign(
      ref Matrix l, 
      Number[,] r
    )
    {
      // Copies the caller's array element by element into l; a null r empties l.
      l.SetMatrix(r, deepCopy);
    }
    #endregion Local assignment operations
    #region Local unary operations
    //#####################################################################
    //
    //  Unary operations
    //
    //#####################################################################
    public static Matrix op_Subtraction(
      Matrix m
    )
    {
      // Takes a single operand despite the shared name with the binary helpers, and returns
      // m.Negative(), leaving m unchanged.
      Matrix r = new Matrix();
      r = m.Negative();
      return r;
    }
    //#####################################################################
    //
    //  Relational operations
    //
    //#####################################################################
    #endregion Local unary operations
    #region Local relational operations
    public static bool op_Equality(
      Matrix l, 
      Matrix r
    )
    {
      // Delegates to Matrix.Equals, so shape and every element must match; the typed overloads
      // below convert their array argument first.
      bool rslt = l.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      byte[,] r
    )
    {
      // A null byte array converts to the empty matrix, so it equals l only when l is empty too;
      // the other typed overloads behave the same way.
      bool rslt = l.Equals(MatrixCard8ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      ushort[,] r
    )
    {
      bool rslt = l.Equals(MatrixCard16ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      uint[,] r
    )
    {
      bool rslt = l.Equals(MatrixCard32ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      ulong[,] r
    )
    {
      bool rslt = l.Equals(MatrixCard64ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      sbyte[,] r
    )
    {
      bool rslt = l.Equals(MatrixInt8ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      short[,] r
    )
    {
      bool rslt = l.Equals(MatrixInt16ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      int[,] r
    )
    {
      bool rslt = l.Equals(MatrixInt32ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      long[,] r
    )
    {
      bool rslt = l.Equals(MatrixInt64ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      float[,] r
    )
    {
      bool rslt = l.Equals(MatrixReal32ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      double[,] r
    )
    {
      bool rslt = l.Equals(MatrixReal64ToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      string[,] r
    )
    {
      bool rslt = l.Equals(MatrixStringToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      Matrix l, 
      Number[,] r
    )
    {
      // The Number array is deep-copied before comparing, so the caller's array is only read.
      bool rslt = l.Equals(MatrixNumberToMatrix(r));
      return rslt;
    }
    public static bool op_Equality(
      byte[,] l, 
      Matrix r
    )
    {
      // The left array is converted and copied once more by op_Assign into mtx before the
      // comparison; r is only read.
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard8ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      ushort[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard16ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      uint[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard32ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      ulong[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard64ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      sbyte[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt8ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      short[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt16ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      int[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt32ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      long[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt64ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      float[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal32ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      double[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal64ToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      string[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixStringToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Equality(
      Number[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixNumberToMatrix(l));
      bool rslt = mtx.Equals(r);
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      Matrix r
    )
    {
      // Logical negation of Equals: true on any shape or element difference.
      bool rslt = ( l.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      byte[,] r
    )
    {
      // A null r converts to the empty matrix, so the result is false only when l is empty as
      // well.
      bool rslt = ( l.Equals(MatrixCard8ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      ushort[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixCard16ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      uint[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixCard32ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      ulong[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixCard64ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      sbyte[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixInt8ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      short[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixInt16ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      int[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixInt32ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      long[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixInt64ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      float[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixReal32ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      double[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixReal64ToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      string[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixStringToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Matrix l, 
      Number[,] r
    )
    {
      bool rslt = ( l.Equals(MatrixNumberToMatrix(r)) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      byte[,] l, 
      Matrix r
    )
    {
      // Converts the left array as op_Equality does and negates the comparison.
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard8ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      ushort[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard16ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      uint[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard32ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      ulong[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard64ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      sbyte[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt8ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      short[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt16ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      int[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt32ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      long[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt64ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      float[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal32ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      double[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal64ToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      string[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixStringToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    public static bool op_Inequality(
      Number[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixNumberToMatrix(l));
      bool rslt = ( mtx.Equals(r) ? false : true );
      return rslt;
    }
    //#####################################################################
    //
    //  Dyadic + operations
    //
    //#####################################################################
    #endregion Local relational operations
    #region Local dyadic + operations
    public static Matrix op_Addition(
      Matrix l, 
      Matrix r
    )
    {
      // Delegates to Add, so a shape mismatch logs a warning and yields the empty matrix rather
      // than throwing.
      Matrix rslt = l.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      byte[,] r
    )
    {
      // The byte array is converted first, so a null r becomes the empty matrix and only an empty
      // l adds to it without a warning.
      Matrix rslt = l.Add(MatrixCard8ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      ushort[,] r
    )
    {
      Matrix rslt = l.Add(MatrixCard16ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      uint[,] r
    )
    {
      Matrix rslt = l.Add(MatrixCard32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      ulong[,] r
    )
    {
      Matrix rslt = l.Add(MatrixCard64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      sbyte[,] r
    )
    {
      Matrix rslt = l.Add(MatrixInt8ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      short[,] r
    )
    {
      Matrix rslt = l.Add(MatrixInt16ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      int[,] r
    )
    {
      Matrix rslt = l.Add(MatrixInt32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      long[,] r
    )
    {
      Matrix rslt = l.Add(MatrixInt64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      float[,] r
    )
    {
      Matrix rslt = l.Add(MatrixReal32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      double[,] r
    )
    {
      Matrix rslt = l.Add(MatrixReal64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      string[,] r
    )
    {
      Matrix rslt = l.Add(MatrixStringToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      Matrix l, 
      Number[,] r
    )
    {
      // The caller's Number array is deep-copied before adding, so it is left unchanged.
      Matrix rslt = l.Add(MatrixNumberToMatrix(r));
      return rslt;
    }
    public static Matrix op_Addition(
      byte[,] l, 
      Matrix r
    )
    {
      // The left array is converted and copied into mtx, making the sum mtx + r; addition is
      // element-wise, so the order does not change the values.
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard8ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      ushort[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard16ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      uint[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard32ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      ulong[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard64ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      sbyte[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt8ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      short[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt16ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      int[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt32ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      long[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt64ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      float[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal32ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      double[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal64ToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      string[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixStringToMatrix(l));
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    public static Matrix op_Addition(
      Number[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixNumberToMatrix(l));
      // Same as the other left-array overloads, with a deep copy of the caller's Number array.
      Matrix rslt = mtx.Add(r);
      return rslt;
    }
    //#####################################################################
    //
    //  Dyadic - operations
    //
    //#####################################################################
    #endregion Local dyadic + operations
    #region Local dyadic - operations
    public static Matrix op_Subtraction(
      Matrix l, 
      Matrix r
    )
    {
      // Returns l minus r via Subtract, with Add's shape rule and empty result on mismatch.
      Matrix rslt = l.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      byte[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixCard8ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      ushort[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixCard16ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      uint[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixCard32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      ulong[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixCard64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      sbyte[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixInt8ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      short[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixInt16ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      int[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixInt32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      long[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixInt64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      float[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixReal32ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      double[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixReal64ToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      string[,] r
    )
    {
      Matrix rslt = l.Subtract(MatrixStringToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      Matrix l, 
      Number[,] r
    )
    {
      // The caller's Number array is deep-copied and then subtracted from l.
      Matrix rslt = l.Subtract(MatrixNumberToMatrix(r));
      return rslt;
    }
    public static Matrix op_Subtraction(
      byte[,] l, 
      Matrix r
    )
    {
      // Here the converted array is the left operand, so the result is the array minus r, not r
      // minus the array.
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard8ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      ushort[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard16ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      uint[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard32ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      ulong[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixCard64ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      sbyte[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt8ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      short[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt16ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      int[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt32ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      long[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixInt64ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      float[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal32ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      double[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixReal64ToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      string[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixStringToMatrix(l));
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    public static Matrix op_Subtraction(
      Number[,] l, 
      Matrix r
    )
    {
      Matrix mtx = new Matrix();
      op_Assign(ref mtx, MatrixNumberToMatrix(l));
      // The caller's array, copied, is the minuend; r is subtracted from it.
      Matrix rslt = mtx.Subtract(r);
      return rslt;
    }
    //#####################################################################
    //
    //  Dyadic * operations
    //
    //#####################################################################
    #endregion Local dyadic - operations
    #region Local dyadic * operations
    public static Matrix op_Multiply(
      Number l, 
      Matrix r
    )
    {
      // Scalar on the left, matrix on the right; each element becomes r's element Multiply(l). No
      // shape check applies, and an empty r gives an empty result.
      Matrix rslt = r.Multiply(l);
      return rslt;
    }
    public static Matrix op_Multiply(
      byte l, 
      Matrix r
    )
    {
      // The scalar is converted with Card8ToNumber before scaling; the overloads below differ only
      // in the converter used.
      Matrix rslt = r.Multiply(Card8ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      ushort l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Card16ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      uint l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Card32ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      ulong l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Card64ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      sbyte l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Int8ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      short l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Int16ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      int l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Int32ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      long l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Int64ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      float l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Real32ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      double l, 
      Matrix r
    )
    {
      Matrix rslt = r.Multiply(Real64ToNumber(l));
      return rslt;
    }
    public static Matrix op_Multiply(
      string l, 
      Matrix r
    )
    {
      // The string is converted with StringToNumber, and that converted value scales every
      // element.
      Matrix rslt = r.Multiply(StringToNumber(l));
      return rslt;
    }
    //#####################################################################
    //
    //  Dyadic / operations
    //
    //#####################################################################
    #endregion Local dyadic * operations
    #region Local dyadic / operations
    public static Matrix op_Division(
      Matrix l, 
      Number r
    )
    {
      // Matrix on the left and scalar on the right: each element of l becomes its Divide(r), and l
      // itself is not changed.
      Matrix rslt = l.Divide(r);
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      byte r
    )
    {
      // The divisor is converted with Card8ToNumber first; the overloads below differ only in the
      // converter used.
      Matrix rslt = l.Divide(Card8ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      ushort r
    )
    {
      Matrix rslt = l.Divide(Card16ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      uint r
    )
    {
      Matrix rslt = l.Divide(Card32ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      ulong r
    )
    {
      Matrix rslt = l.Divide(Card64ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      sbyte r
    )
    {
      Matrix rslt = l.Divide(Int8ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      short r
    )
    {
      Matrix rslt = l.Divide(Int16ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      int r
    )
    {
      Matrix rslt = l.Divide(Int32ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      long r
    )
    {
      Matrix rslt = l.Divide(Int64ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      float r
    )
    {
      Matrix rslt = l.Divide(Real32ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      double r
    )
    {
      Matrix rslt = l.Divide(Real64ToNumber(r));
      return rslt;
    }
    public static Matrix op_Division(
      Matrix l, 
      string r
    )
    {
      // The string divisor goes through StringToNumber before dividing each element.
      Matrix rslt = l.Divide(StringToNumber(r));
      return rslt;
    }
    #endregion Local dyadic / operations
    //#####################################################################
    //
    //  Mathematical functions
    //
    //#####################################################################
    #region Local mathematical functions
    public static Number OneNorm(
      Matrix m
    )
    {
      // Largest absolute column sum, walking columns with the 1-based indexer. For [[1,-2],[3,4]]
      // the column sums are 4 and 6, so the result is 6. An empty matrix skips the loops and
      // returns the default Number.
      int col, row;
      Number rslt = new Number();
      Number temp = new Number();
      for ( col = 1; col <= m.Columns(); col++ ) {
        // temp is reset per column so each sum starts fresh instead of adding to the previous
        // column.
        temp.Initialize();
        for ( row = 1; row <= m.Rows(); row++ ) 
          temp = temp.Add(Math.Abs(m[row, col]));
        if ( temp.GreaterThan(rslt) ) rslt = temp;
      }
      return rslt;
    }
    public static Number FrobeniusNorm(
      Matrix m
    )
    {
      // Square root of the sum of squared elements, taken from TransposeDoubleDot of m with
      // itself; [[1,-2],[3,4]] gives the square root of 30.
      Number rslt = Math.Sqrt(m.TransposeDoubleDot(m));
      return rslt;
    }
    public static Number InfinityNorm(
      Matrix m
    )
    {
      // Largest absolute row sum; for [[1,-2],[3,4]] the rows give 3 and 7, so the result is 7. An
      // empty matrix returns the default Number.
      int col, row;
      Number rslt = new Number();
      Number temp = new Number();
      for ( row = 1; row <= m.Rows(); row++ ) {
        temp.Initialize();
        for ( col = 1; col <= m.Columns(); col++ ) 
          temp = temp.Add(Math.Abs(m[row, col]));
        if ( temp.GreaterThan(rslt) ) rslt = temp;
      }
      return rslt;
    }
    public static Matrix VectorProduct(
      Array l, 
      Array r
    )
    {
      // Outer product: element (i, j) is l[i] times r[j], giving an l.Length() by r.Length()
      // matrix even though the count variables are named the other way round. l of length 2 and r
      // of length 3 give a 2 by 3 result. If either array is empty, the default empty matrix is
      // returned.
      int ir, ic, nbrRows, nbrCols;
      Number l_i = new Number();
      Number r_j = new Number();
      Matrix rslt = new Matrix();
      nbrRows = r.Length();
      nbrCols = l.Length();
      if ( nbrRows > 0 && nbrCols > 0 ) {
        // Initialize zero-fills first; every element is then overwritten through the 1-based
        // indexer, so ir and ic start at 1.
        rslt.Initialize(nbrCols, nbrRows);
        for ( ir = 1; ir <= nbrCols; ir++ )
          for ( ic = 1; ic <= nbrRows; ic++ ) {
            l_i = l[ir];
            r_j = r[ic];
            rslt[ir, ic] = l_i.Multiply(r_j);
          }
      }
      return rslt;
    }
    #endregion Local mathematical functions
    #endregion Local methods
    #region Local fields
    /// <summary>
    /// Copy-mode flags compared against the copyDepth arguments above; the static constructor takes
    /// them from Arrays so both classes agree on which value means a deep copy.
    /// </summary>
    public static bool deepCopy;
    public static bool shallowCopy;
    /// <summary>
    /// Shared zero used by Initialize to fill elements and by Normalize to compare signs; it is set
    /// in the static constructor.
    /// </summary>
    private static Number zero;
    #endregion Local fields

    /// <summary>
    /// Private, so no instances are created; the class is used only through its static members and
    /// the nested struct.
    /// </summary>
    private Matrices()
    {
      /// Should never be called.
    }
    /// <summary>
    /// Runs before any static field of Matrices is first read, including reads from Matrix methods,
    /// so zero and the copy flags are set before they are used.
    /// </summary>
    static Matrices()
    {
      zero = new Number(0);
      deepCopy = Arrays.deepCopy;
      shallowCopy = Arrays.shallowCopy;
      // zero is set once more from a byte 0 through Numbers.op_Assign after its constructor call.
      Numbers.op_Assign(ref zero, (byte)0);
    }

    /// <summary>
    /// Does nothing; calling it only makes the static constructor above run if it has not run yet.
    /// </summary>
    public static void _empty(
    )
    {}
  }
}
