/*
 * Factorizes a square real matrix into lower and upper triangular factors held in one matrix,
 * using Crout's scheme with partial row pivoting, and reuses that factorization to solve linear
 * systems, build the inverse and compute the determinant. Lu.Factorize must run first: it sets lu,
 * pivots, dim, rank and interchanges, which Solve, Inverse and Determinant then read. Inverse
 * calls Solve once per unit column. Problems are reported through Log warnings and filled results
 * instead of exceptions. RefineInverse applies one step of X ← 2X − X·M·X, which squares the
 * residual I − M·X.
 */
using System;
using System.Runtime.InteropServices;

namespace Galnelin.Core
{
/// <summary>Core.LinearAlgebra supplies Lu factorization, the inverse matrix 
/// and the determinant of a non-singular real matrix.</summary>
public sealed class LinearAlgebra
{
    /// <summary>
    /// Constants shared by the factorization and by RefineInverse; the static constructor fills
    /// them once, before any static member is used.
    /// </summary>
    private static Numbers.Number zero, one, two;

    static LinearAlgebra()
    {
        zero = new Numbers.Number(0); Numbers.op_Assign(ref zero, 0d);
        one = new Numbers.Number(0); Numbers.op_Assign(ref one, 1d);
        two = new Numbers.Number(0); Numbers.op_Assign(ref two, 2d);
    }

    private LinearAlgebra() { }

          /// <summary>Improve the inverse matrix 'mInv'.</summary>
	public static void RefineInverse( Matrices.Matrix m, ref Matrices.Matrix mInv )
	{ Matrices.op_Assign(ref mInv, Matrices.op_Subtraction(Matrices.op_Multiply(two, mInv), mInv.Dot(m.Dot(mInv))));
	}

	public static void _empty( ) { }
			
	/// <summary>Lu gives the Lu Decomposition of matrices.</summary>
	[StructLayout(LayoutKind.Auto)]
	public struct Lu
	{
		/// <summary>
		/// Holds both factors: on and below the diagonal the L factor, above it the U factor, whose
		/// unit diagonal is not stored.
		/// </summary>
		private Matrices.Matrix lu;
		private int dim;
		/// <summary>
		/// Number of row swaps made by Factorize; its parity sets the sign of the determinant.
		/// </summary>
		private int interchanges;
		/// <summary>
		/// Equals dim for a nonsingular factorization; Solve, Inverse and Determinant do their work
		/// only when rank == dim.
		/// </summary>
		private int rank;
		/// <summary>
		/// pivots[k] is the row swapped into row k at step k; index 0 is unused because indices
		/// start at 1, and the array stays null when dim is 1.
		/// </summary>
		private int[] pivots;

		/// <summary>
		/// The argument is ignored; the result is an empty factorization with dim and rank both 0.
		/// </summary>
		public Lu( int _fict ) : this()
		{ lu = new Matrices.Matrix(0);
		  Initialize();
		}
		
        public void Initialize()
        { dim = 0; interchanges = rank = 0; lu.Nullify( ); pivots = null;
		}
        
        public void Factorize(Matrices.Matrix a)
        { Numbers.Number x, y, v, factor, sum;
          int i, j, k;
            x = new Numbers.Number( 0 ); y = new Numbers.Number( 0 );
            v = new Numbers.Number( 0 ); factor = new Numbers.Number( 0 );
            sum = new Numbers.Number( 0 );

            // A non-square input only logs a warning, leaving every field from the previous call
            // unchanged.
            if (a.Rows() == a.Columns())
            { dim = a.Rows(); interchanges = 0;
                // A 1×1 matrix needs no pivoting, so pivots stays null; Solve and Inverse test dim
                // == 1 before they would read pivots.
                if (dim == 1)
                { lu.Initialize(1, 1);
                    lu[1, 1] = a[1, 1]; pivots = null;
                    if ( Numbers.op_Equality(lu[1, 1], zero)) rank = 0; else rank = 1;
                }
                else
                {
                    rank = dim;
                    Matrices.op_Assign( ref lu, a.Copy(Arrays.deepCopy) ); // copy of 'a' into 'lu'
                    pivots = new int[dim + 1];
                    // k-loop covers rows of 'u'
                    for (k = 1; k <= dim; k++)
                    {
                        // compute the k-th column of 'l'
                        for (j = k; j <= dim; j++)
                        {
                            // Column k of L: each entry on or below the diagonal loses the dot
                            // product of its row of L with column k of U over the first k−1 terms.
                            sum = zero;
                            for (i = 1; i <= k - 1; i++)
                            {
                                x = lu[j, i];
                                y = lu[i, k];
                                sum = Numbers.op_Addition(sum, Numbers.op_Multiply(x, y));
                            }
                            v = lu[j, k];
                            lu[j, k] = Numbers.op_Subtraction(v, sum);
                        }
                        // Pivoting; swapping.
                        pivots[k] = k;
                        // Partial pivoting: the row at or below k with the largest absolute entry
                        // in column k becomes the pivot row, and strict > keeps the upper row on
                        // ties. Swapping whole rows also moves the L entries already computed, so
                        // the stored factors stay consistent.
                        factor = Math.Abs(lu[k, k]);
                        for (i = k + 1; i <= dim; i++)
                        { x = Math.Abs(lu[i, k]);
                            if (Numbers.op_GreaterThan(x, factor)) { factor = x; pivots[k] = i; }
                        }
                        if (pivots[k] != k)
                        {
                            lu.SwapRows(pivots[k], k);
                            interchanges++;
                        }
                        // compute the k-th row of 'u'
                        v = lu[k, k];
                        // Only an exactly zero pivot counts as singular; any nonzero pivot,
                        // however small, is used as a divisor.
                        if (Numbers.op_LessThan(zero, Math.Abs(v)))
                            for (i = k + 1; i <= dim; i++)
                            {
                                sum = zero;
                                for (j = 1; j <= k - 1; j++)
                                {
                                    x = lu[k, j];
                                    y = lu[j, i];
                                    sum = Numbers.op_Addition(sum, Numbers.op_Multiply(x, y));
                                }
                                v = lu[k, i];
                                v = Numbers.op_Subtraction(v, sum);
                                // Dividing by the pivot gives U a unit diagonal, which is why the
                                // back substitution in Solve has no division.
                                lu[k, i] = Numbers.op_Division(v, lu[k, k]);
                            }
                        else
                        {
                            Log.WarningMessage(22, -1, "Core.LinearAlgebra.Lu.Factorize"); // Matrix is singular
                            // rank becomes the count of pivots found before the zero one, and
                            // setting k to dim makes the loop end after its k++.
                            rank = k - 1; k = dim;
                        } // END IF
                    } // END FOR
                }
            }
            else Log.WarningMessage(23, -1, "Core.LinearAlgebra.Lu.Factorize");
        } // END Factorize
        
     
        public int Dimension()
        { return dim;
        }
     
        public int Rank()
        { return rank;
        }
     
        /// <summary>
        /// Example: for [[0,1],[1,0]] step 1 swaps the rows, the L diagonal becomes 1 and 1, and
        /// interchanges is 1, so the product 1 is negated to −1. After the constructor alone dim is
        /// 0, so the result is one.
        /// </summary>
        public Numbers.Number Determinant()
        { Numbers.Number result = new Numbers.Number(0);
            int i;

            if (rank == dim)
            {
                result = one;
                for (i = 1; i <= dim; i++)
                    result = Numbers.op_Multiply(result, lu[i, i]);

                if (interchanges % 2 == 1)
                    result = Numbers.op_Subtraction(result);
            }
            else result = zero;
            return result;
        } // End Det
     
     
        /// <summary>
        /// Column j of the inverse is the solution of the system whose right-hand side is the j-th
        /// unit vector.
        /// </summary>
        public Matrices.Matrix Inverse()
	    { // variables used to construct the inverse column by column
	    	Matrices.Matrix inverse;
			Arrays.Array b, xColumn;
			int k, j;
			
			inverse = new Matrices.Matrix(0);			
			inverse.Initialize(dim, dim); // result
	
			// When rank < dim, a warning is logged and every entry of the dim×dim result is set to
			// positive infinity.
			if (rank == dim)
            { if (dim == 1) inverse[1, 1] = Numbers.op_Division(one, lu[1, 1]);
				else
				// backsolve for each of the dim columns of the inverse
				{ b = new Arrays.Array( 0 );
				  b.Initialize(dim); xColumn = new Arrays.Array( 0 );
				  xColumn.Initialize(dim);
					
					for ( j=1;j<=dim;j++ )
					{ // prepare the b-matrix and backsolve
						// b holds the unit vector e_j; Solve works on a deep copy, so its pivot
						// swaps leave b alone, and clearing b[j] afterwards leaves all zeros for
						// the next column.
						b[j] = one;
						Arrays.op_Assign(ref xColumn, Solve( b ));
						
						// get column j of the inverse and add to the matrix (i.e.
						// post-assign the column to the result
						
						b[j] = zero;
						
						for ( k=1;k<=dim;k++ ) inverse[k,j] = xColumn[k];
						
						// k++
					} // j++
				} // END IF
			} // END IF
			else { Log.WarningMessage(22, 7, "Core.LinearAlgebra.Lu.Inverse"); // trace
			// Replace the inverse by positive infinities
		    	for ( k=1;k<=dim;k++ )
				{ for ( j=1;j<=dim;j++ )
					{ inverse[k,j] = Numbers.PositiveInfinity; }
					  // j++
				} // k++
				}  // END IF
				return inverse;
		} // END Inv
	
		public Arrays.Array Solve(Arrays.Array b)
        { Numbers.Number sum;
          Arrays.Array c, xCol, d;
          int i, j;
            sum = new Numbers.Number(0);
            c = new Arrays.Array(0);
            xCol = new Arrays.Array(0);

            // If rank < dim only a warning is logged, and xCol is returned without ever having
            // been sized by Initialize.
            if (rank == dim)
            {
                xCol.Initialize(dim);
                if (dim == 1) xCol[1] = Numbers.op_Division(b[1], lu[1, 1]);
                else
                {
                    d = new Arrays.Array( 0 );
                    // Works on a deep copy, so the caller's b keeps its original order.
                    Arrays.op_Assign(ref c, b.Copy(Arrays.deepCopy));
                    if (c.Length() == dim)
                    {
                        // reorder the right hand side in the order of the pivots
                        d.Initialize(dim);
                        // Applies the swaps in the same order Factorize made them; for a
                        // nonsingular factorization pivots[dim] is always dim, so the loop stops
                        // one short.
                        for (i = 1; i <= dim - 1; i++)
                            if (pivots[i] != i)
                                c.Swap(pivots[i], i);
                        // backsubstitute to find the solution
                        d[1] = Numbers.op_Division(c[1], lu[1, 1]);
                        // Forward substitution with L, dividing by its stored diagonal: d[i] =
                        // (c[i] − Σ lu[i,j]·d[j]) / lu[i,i].
                        for (i = 2; i <= dim; i++)
                        {
                            sum = zero;
                            for (j = 1; j <= i - 1; j++)
                                sum = Numbers.op_Addition(sum, Numbers.op_Multiply(lu[i, j], d[j]));
                            d[i] = Numbers.op_Division(Numbers.op_Subtraction(c[i], sum), lu[i, i]);
                        }
                        xCol[dim] = d[dim];
                        // Back substitution with the unit-diagonal U, so xCol[i] = d[i] − Σ
                        // lu[i,j]·xCol[j] needs no division.
                        for (i = dim - 1; i >= 1; i--)
                        {
                            sum = zero;
                            for (j = i + 1; j <= dim; j++)
                                sum = Numbers.op_Addition(sum, Numbers.op_Multiply(lu[i, j], xCol[j]));
                            xCol[i] = Numbers.op_Subtraction(d[i], sum);
                        }
                    }
                    else
                    {
                        // A right-hand side whose length differs from dim yields a solution filled
                        // with NaN.
                        Log.WarningMessage(18, 9, "Core.LinearAlgebra.Lu.Solve"); // trace
                        // replace the solution by not-a-numbers
                        for (i = 1; i <= dim; i++)
                            xCol[i] = Numbers.NaN;
                    }
                }
            }
            else Log.WarningMessage(24, 19, "Core.LinearAlgebra.Lu.Solve");
            return xCol;
        } // End Solve
    } // END Lu

}
}
