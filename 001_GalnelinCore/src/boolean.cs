using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Galnelin.Core
{
/// <summary>Core.Boolean - defines arrays and matrices of Boolean values and
/// operations like AND, OR, NOT, EQUALS and supporting operations
/// like copy, store, load, to create arrays and matrices dynamically.</summary>
public sealed class Boolean
{
            /// <summary>Indicates the way in which matrices (and arrays)
			/// are copied; the value 'true' results in a new copy of the
			/// underlying array; the value 'false' for example results in
			/// the last two statements coming out equivalent:
			///    b = a.Copy(deepCopy);
			///    Array clonedA = a;
			///    Array clonedB = b;
			///    a[1,1] = true;
			///    b[1,1] = false;</summary>
	public static bool deepCopy = true;
	/// <summary>See deepCopy; the constant 'shallowCopy' should only be used
	/// in special cases
	///    b = a.Copy(shallowCopy);
	///    Array clonedA = a;
	///    Array clonedB = b;
	///    a[1,1] = true;
	///    b[1,1] = false; // b[1,1] is true as well.</summary>
	public static bool shallowCopy = false;
	
	/// <summary>Implements the Boolean arrays of the Core Library.</summary>
	[StructLayout(LayoutKind.Auto)]
	public struct Array
	{
				/// <summary>
				/// Backing store; null stands for an empty array, so Length() reports 0 and every
				/// operation treats it as zero-length.
				/// </summary>
				private bool[] v;
	
		/// <summary>
		/// The argument is ignored; it only lets callers build an instance through a constructor
		/// that nulls the store.
		/// </summary>
		public Array(int _fict) : this() => Nullify();

		public void Initialize(int length)
		{ 
			// Reallocates only when the length changes, so a same-length call keeps the existing
			// values rather than clearing them.
			if ( Length( ) != length )
			{ 
				// A length of zero or less leaves the store null instead of allocating an empty
				// array.
				if ( length > 0 )
				{ v = new bool[length];
				  for ( int row=0; row<=length-1; row++ ) 
				  { v[row] = false;
				  }
				}
				else v = null;
			}
		}
	
		public int Length( )
		{ int returnValue;
			if ( v != null ) returnValue = v.GetLength(0);
			else returnValue = 0;
			return returnValue;
		}
		
		public void Nullify( ) { v = null; }

		/// <summary>
		/// Allocates a new all-false array of the same length; the values are not copied.
		/// </summary>
		public Boolean.Array Clone( )
		{ Array returnValue = new Array( 0 );
		  returnValue.Initialize( Length( ) );
		  return returnValue;
		}

		public Boolean.Array Copy( bool copyDepth )
		{ Array returnValue = new Array( 0 );
		  int row, length;
		  length = Length( ); 
		  // Only a deep copy allocates new storage; otherwise, or when empty, the result shares
		  // the same bool[] and writes through either one show in both.
		  if ( copyDepth == deepCopy && length > 0 )
		  { returnValue.v = new bool[length];
			for ( row=0; row<=length-1; row++ ) returnValue.v[row] = v[row];
		  }
		  else returnValue.v = v; 
		  return returnValue;
		}
	
              /// <summary>Load a Core Library Array from the
              /// underlying system library.</summary>
		public void Load( BinaryReader br )
		{ int row;
		  int len;
		  // Format is an Int32 length followed by that many booleans, matching Store.
		  len = br.ReadInt32( );
		  // A stored length of zero gives a null store, the same state Initialize(0) produces.
		  if ( len == 0 ) Nullify( );		
		  else 
		  { if ( len != Length( ) ) v = new bool[len];
			for ( row=0;row<=len-1;row++ ) v[row] = br.ReadBoolean( );
		  }
		}

              /// <summary>Store a Core Library Array to the underlying
              /// system library.</summary>
		public void Store( BinaryWriter bw )
		{ int count, row, len;
		  bool sVal;
		  len = Length( ); 
		  // The length is written even for an empty array, so Load can always read it first.
		  bw.Write( len );
		  bw.Flush( );
		  count = 0;
		  for ( row=0;row<=len-1;row++ )
		  { count++;
			sVal = v[row];
			bw.Write( sVal );
			// Flushes every 10 elements; the final Flush after the loop writes any remainder.
			if ( count == 10 )
			{ count = 0;
			  bw.Flush( );
			}
		  }
		  bw.Flush( );
		}
		
		/// <summary>Implements element read(Boolean.Array, row) 
		/// / write(Boolean.Array, row).</summary>
	public bool this[int row]
	{ get
		{ bool returnValue;
		  // Indices are 1-based, so for length 5 the valid range is 1..5 and row 5 reads v[4].
		  if ( row >= 1 && row <= Length( ) )
		  { row--;
		    returnValue = v[row];
		  }
		  else { Log.WarningMessage( 13, 20, "Core.Boolean.Array.Get" );
		    // Out of range reads log a warning and return false instead of throwing.
		    returnValue = false;
		  }
		  return returnValue;
		}
		set
		{ row--;
		  if ( row >= 0 && row < Length( ) ) v[row] = value;
		  else
		  { Log.WarningMessage( 13, 21, "Core.Boolean.Array.Set" );
		  }
		}
	}			

	/// <summary>Implements equality operator for arrays.</summary>
	public bool Equals( Boolean.Array r )
	{ int row, length;
	  bool returnValue;
	  length = Length( );
	  // Arrays of different lengths are unequal; two empty (null) arrays are equal.
	  if ( r.Length( ) == length )
	  { if ( length == 0 ) returnValue = true;
		else
		{ row = -1;
		  returnValue = true;
			// Stops at the first mismatch; returnValue is false as soon as one element differs.
			do
			{ row++;
			  if ( v[row] != r.v[row] ) returnValue = false;
			} while ( returnValue && row <length-1 );
		}
	  }
	  else returnValue = false;
	  return returnValue;
	}
	   
	/// <summary>Implements AND operator for arrays.</summary>
	public Boolean.Array And( Boolean.Array r )
	{ Array returnValue = new Array( 0 ); 
	  int row, length;
	  length = Length( );	
	  // On a length mismatch only a warning is logged and an empty array is returned.
	  if ( r.Length( ) == length )
	  { returnValue.Initialize( length );		
		for ( row=0; row<=length-1; row++ ) returnValue.v[row] = v[row] && r.v[row];
	  }
	  else Log.WarningMessage( 13, 14, "Core.Boolean.Array.And" );
	  return returnValue;
	}
   	
   	/// <summary>Implements OR operator for arrays.</summary>
	public Boolean.Array Or( Boolean.Array r )
	{ Array returnValue = new Array( 0 ); 
	  int row, length;
	  length = Length( );	
	  if ( r.Length( ) == length )
	  { returnValue.Initialize( length );
		for ( row=0; row<=length-1; row++ ) returnValue.v[row] = v[row] || r.v[row];
	  }
	  else Log.WarningMessage( 13, 14, "Core.Boolean.Array.Or");
	  return returnValue;
	}
	
	/// <summary>Implements NOT operator for arrays.</summary>
	public Boolean.Array Not( )
	{ Array returnValue = new Array( 0 ); 
	  int row, length;
	  length = Length( );
	  // NOT of an empty array returns an empty array with no warning.
	  if ( length > 0 )
	  { returnValue.Initialize( length );
		for ( row=0; row<=length-1; row++ ) returnValue.v[row] = !v[row];
	  }
	  return returnValue;
	}
   } 

   #region Matrix
	
	/// <summary>Implements the Boolean.Matrix data type of the Core
	/// Library.</summary>
	[StructLayout(LayoutKind.Auto)]
	public struct Matrix
	{
		/// <summary>
		/// Null stands for an empty matrix, so Rows() and Columns() both report 0.
		/// </summary>
		private bool[,] m;

		public Matrix( int _fict ) : this() => Nullify(); 
		
		  public void Initialize( int nbrRows, int nbrCols )
          { // The dimensions (for arrays) have to match.
              // The store is kept when the shape matches; the loops that follow then reset it to
              // false.
              if (nbrRows == Rows() && nbrCols == Columns())
              { }
              else
              if (nbrRows <= 0 || nbrCols <= 0) m = null;
              else m = new bool[nbrRows, nbrCols];

              if (nbrRows > 1 && nbrCols > 1)
              { for (int row = 0; row <= nbrRows - 1; row++)
                    for (int col = 0; col <= nbrCols - 1; col++)
                        m[row, col] = false;
              }
              else
              if (nbrRows == 1)
              { for (int col = 0; col <= nbrCols - 1; col++)
                    m[0, col] = false;
              }
              else
              if (nbrCols == 1)
              { for (int row = 0; row <= nbrRows - 1; row++)
                    m[row, 0] = false;
              }
              else
                  m = null;
          }
            
            /// <summary>Returns the number of rows of the underlying 
            /// matrix.</summary>
          public int Rows( )
		  { int returnValue;
            if ( m != null ) returnValue = m.GetLength( 0 );
            else returnValue = 0;
            return returnValue;
		  }

			/// <summary>Returns the number of columns.</summary>
	      public int Columns( )
		  { int returnValue;
            if ( m != null ) returnValue = m.GetLength( 1 );
            else returnValue = 0;
            return returnValue;
		  }

			/// <summary>Nullify core library matrix by setting it to
			/// 'null'.</summary>
           public void Nullify( ) =>  m = null;
			
			/// <summary>Clone (allocate) core library matrix.</summary>
		  public Boolean.Matrix Clone( )
		  { Matrix returnValue = new Matrix( 0 );
		    returnValue.Initialize( Rows( ), Columns( ) );
		    return returnValue;
		  }

			/// <summary>Copy a core library matrix using value semantics
			/// if possible. When the copy depth is not deep (deep=false) a
			/// shallow assignment is done of the underlying system matrix. A
			/// deep copy requires cloning of the underlying system matrix.</summary>
		  public Boolean.Matrix Copy( bool copyDepth )
		  { int row, col, nbrRows, nbrCols;
		    Matrix returnValue = new Matrix( 0 ); 
		    nbrRows = Rows( );
		    nbrCols = Columns( );
		    // The test is on rows only; a non-deep copy, or an empty matrix, shares the same
		    // bool[,].
		    if ( copyDepth == deepCopy && nbrRows > 0 )
			{ returnValue.m = new bool[nbrRows, nbrCols];	
			  for ( row=0; row<=nbrRows-1; row++ ) 
			   for ( col=0; col<=nbrCols-1; col++ ) returnValue.m[row,col] = m[row,col];
			}
			else returnValue.m = m;
			return returnValue;
		  }
	
		public void Load( BinaryReader br )
		{ int nbrRows, nbrCols;
		  int row, col;
		  // Format is Int32 rows, Int32 columns, then the elements in row-major order, matching
		  // Store.
		  nbrRows = br.ReadInt32( );
		  nbrCols = br.ReadInt32( );
		  // Only the row count is checked for emptiness.
		  if ( nbrRows == 0 ) Nullify( );		
		  else 
		  { if ( Rows( ) != nbrRows || Columns( ) != nbrCols )
			m = new bool[nbrRows, nbrCols];
			for ( row=0;row<=nbrRows-1;row++ )
			 for ( col=0;col<=nbrCols-1;col++ ) m[row,col] = br.ReadBoolean( );
		  }
		}

        /// <summary>Stores a core library matrix in the underlying system.</summary>
		public void Store( BinaryWriter bw )
		{ int count;
		  int row, col;
		  int nbrRows, nbrCols;
		  bool cVal;
		  nbrRows = Rows( ); 
		  nbrCols = Columns( );
		  // Both dimensions are written even when empty, so Load always finds its header.
		  bw.Write( nbrRows );
		  bw.Write( nbrCols );
		  bw.Flush( );
		  count = 0;
		  for ( row=0; row<=nbrRows-1; row++ )
		   for ( col=0; col<=nbrCols-1; col++ )
		   { count++;
			 cVal = m[row, col];
			 bw.Write( cVal );
			 // Flushes every 10 elements, counted across row boundaries.
			 if ( count == 10 )
			 { count = 0;
			 bw.Flush( );
			 }
		   }
			bw.Flush( );
		}
	
		/// <summary>Implements element read(Matrix, row, col) / write(Matrix, row, col)</summary>
	public bool this[int row, int col]
	{ get
		{ bool returnValue;
		  // Both indices are 1-based; out of range reads log a warning and return false.
		  if ( row >= 1 && row <= Rows( ) && col >= 1 && col <= Columns( ) )
		  { row--;
		    col--;
		    returnValue = m[row,col];
	      }
		  else { Log.WarningMessage( 13, 20, "Core.Boolean.Matrix.Get" );
		    returnValue = false;
		  }
		  return returnValue;
        }
        set
        { row--;
          col--;
		  if ( row >= 0 && row < Rows( ) && col >= 0 && col < Columns( ) ) m[row,col] = value;
		  else 
		  { Log.WarningMessage( 13, 21, "Core.Boolean.Matrix.Set" );
		  }
		}
	}

	/// <summary>Tests two matrices for equality.</summary>
	public bool Equals( Boolean.Matrix mtx  )
	{ int row, col, nbrRows, nbrCols;
	  bool returnValue;
	  nbrRows = Rows( ); 
	  nbrCols = Columns( );
      // Matrices of different shapes are unequal; two empty matrices are equal.
      if ( mtx.Rows( ) == nbrRows && mtx.Columns( ) == nbrCols )
	  { if ( nbrRows == 0 ) returnValue = true;
	    else
	    { row = -1;
	      returnValue = true;
		  do
		  { row++;
		    col = -1;
		    // The inner loop stops at the first mismatch and the outer loop then ends, since
		    // returnValue is false.
		    do
		    { col++;
		      if ( m[row,col] != mtx.m[row,col] ) returnValue = false;
	        } while ( returnValue && col < nbrCols-1 );
	      } while ( returnValue && row<nbrRows-1 );
        }
      }
      else returnValue = false;
      return returnValue;
    }
	      
	/// <summary>Implements AND operator for matrices.</summary>
	public Boolean.Matrix And( Boolean.Matrix r )
	{ int row, col, nbrRows, nbrCols; 
	  Matrix returnValue = new Matrix( 0 );
	  nbrRows = Rows( );
      nbrCols = Columns( );
      // On a shape mismatch a warning is logged and an empty matrix is returned.
      if ( r.Rows( ) == nbrRows && r.Columns( ) == nbrCols )
	  { returnValue.Initialize( nbrRows, nbrCols );
	    for ( row=0; row<=nbrRows-1; row++ )
	     for ( col=0; col<=nbrCols-1; col++ )
	      returnValue.m[row,col] = m[row,col] && r.m[row,col];
	  }
	  else Log.WarningMessage( 13, 15, "Core.Boolean.Matrix.And" );
	  return returnValue;
	}
   	
   	/// <summary>Implements OR operator for matrices.</summary>
	public Boolean.Matrix Or( Boolean.Matrix r )
	{ int row, col, nbrRows, nbrCols;
	  Matrix returnValue = new Matrix( 0 );
	  nbrRows = Rows( );
      nbrCols = Columns( );
      if ( r.Rows( ) == nbrRows && r.Columns( ) == nbrCols )
	  { returnValue.Initialize( nbrRows, nbrCols );
		  for ( row=0; row<=nbrRows-1; row++ )
		   for ( col=0; col<=nbrCols-1; col++ )
		      returnValue.m[row,col] = m[row,col] || r.m[row,col];
	  }
	  else Log.WarningMessage( 13, 15, "Core.Boolean.Matrix.Or" );
	  return returnValue;
	}

	/// <summary>Implements NOT operator for matrices.</summary>
	public Boolean.Matrix Not( )
	{ int row, col, nbrRows, nbrCols;
	  Matrix returnValue = new Matrix( 0 );
      nbrRows = Rows( ); 
      nbrCols = Columns( );
      if ( nbrRows > 0 )
	  { returnValue.Initialize( nbrRows, nbrCols );
		 for ( row=0; row<=nbrRows-1; row++ )
	      for ( col=0; col<=nbrCols-1; col++ ) returnValue.m[row,col] = !m[row,col];
	  }
	  return returnValue;
    }
   #endregion
}
   
	/// <summary>Provides the assignment operator((Boolean.Array) = Boolean.Array)</summary>
	public static void op_Assign( ref Boolean.Array l, Boolean.Array r ) => l = r.Copy(deepCopy);

	/// <summary>Provides the unary minus operator (-(Boolean.Array))</summary>
	public static Boolean.Array op_Negation( Boolean.Array a )
	{ Array returnValue = a.Not( );
	  return returnValue;
	}
	
	/// <summary>Provides the equality (==) operator((Boolean.Array) = Boolean.Array)</summary>
	public static bool op_Equality( Boolean.Array l, Boolean.Array r )
	{ bool returnValue = l.Equals( r );
	  return returnValue;
	}
	
	/// <summary>Provides the inequality (!=) operator((Boolean.Array) = Boolean.Array)</summary>
	public static bool op_Inequality( Boolean.Array l, Boolean.Array r )
	{ bool returnValue = l.Equals( r ) ? false : true;
	  return returnValue;
	}

	/// <summary>Provides the AND (&&) operator((Boolean.Array) && Boolean.Array)</summary>
	public static Boolean.Array op_LogicalAnd( Boolean.Array l, Boolean.Array r )
	{ Array returnValue = l.And( r );
	  return returnValue;
	}

	/// <summary>Provides the OR (||) operator((Boolean.Array) || Boolean.Array)</summary>
	public static Boolean.Array op_LogicalOr( Boolean.Array l, Boolean.Array r )
	{ Array returnValue = l.Or( r );
	  return returnValue;
	}

	#region Matrix
	/// <summary>Provides the assignment operator( (Boolean.Matrix) = Boolean.Matrix)</summary>
	public static void op_Assign( ref Boolean.Matrix l, Boolean.Matrix r )
	{ l = r.Copy(deepCopy);
	}

	/// <summary>Provides the unary minus operator (-(Boolean.Matrix))</summary>
	public static Boolean.Matrix op_Negation( Boolean.Matrix m )
	{ Matrix returnValue = m.Not( );
	  return returnValue;
	}
	
	/// <summary>Provides the equality (==) operator((Boolean.Matrix) == Boolean.Matrix)</summary>
	public static bool op_Equality( Boolean.Matrix l, Boolean.Matrix r )
	{ bool returnValue = l.Equals( r );
	  return returnValue;
	}
	
	/// <summary>Provides the inequality (!=) operator((Boolean.Matrix) != Boolean.Matrix)</summary>
	public static bool op_Inequality( Boolean.Matrix l, Boolean.Matrix r )
	{ bool returnValue = l.Equals( r ) ? false : true;
	  return returnValue;
	}

	/// <summary>Provides the AND (&&) operator((Boolean.Matrix) && Boolean.Matrix)</summary>
	public static Boolean.Matrix op_LogicalAnd( Boolean.Matrix l, Boolean.Matrix r )
	{ Matrix returnValue = l.And( r );
	  return returnValue;
	}
	/// <summary>Provides the OR (||) operator((Boolean.Matrix) || Boolean.Matrix)</summary>
	public static Boolean.Matrix op_LogicalOr( Boolean.Matrix l, Boolean.Matrix r )
	{ Matrix returnValue = l.Or( r );
	  return returnValue;
	}

	#endregion

	/// <summary>
	/// The constructor is private; the class is only a container for static members and nested
	/// types.
	/// </summary>
	private Boolean( ) { }

	public static void _empty( ) { }
}
}
