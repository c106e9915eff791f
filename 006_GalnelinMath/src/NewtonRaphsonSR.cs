/*
 * Declares callback types for fitting a parameter array to data, and a Marquardt state struct
 * holding lambda, nu, step counters and a 101-slot objective-function history. Residuals come from
 * the Datum callback's measured y less the Model callback's y at the same x. MomentOfResiduals
 * sums VectorProduct of each residual with itself over points 1..n. Initialize resets the state
 * and Statistics prints it.
 */
using Galnelin.Data;
using Galnelin.Core;
using static Galnelin.Core.Numbers;
using static Galnelin.Core.Arrays;
using static Galnelin.Core.Matrices;
using Galnelin.Math;

namespace Galnelin.Math {

public sealed partial class NewtonRaphson {
  public delegate Matrix BMatrix(int i, Array parameters);
  /// <summary>
  /// Writes point i's x and measured y through the ref arguments; ResidualVector passes fresh
  /// objects on each call.
  /// </summary>
  public delegate void Datum(int i, ref Number x, ref Array y);
  public delegate Matrix GMatrix(Matrix m);
  public delegate Number MeritFn(Array parameters);
  public delegate void Model(Array parameters, Number x, ref Array y);

  private NewtonRaphson() {
  }

  static NewtonRaphson() {
  }

  public static void _empty() {
  }

  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  public partial struct Marquardt {
    /// <summary>
    /// The int argument is never read; the constructor allocates lambda, nu and the history, which
    /// a default struct leaves null. Every field is assigned before Initialize, since a struct
    /// constructor cannot call an instance method until then.
    /// </summary>
    public Marquardt(int _fict) {
      lambda = new Number(0);
      nu = new Number(0);
      objFnHist = new Number[101];
      repeatedSteps = 0;
      steps = 0;
      Initialize();
    }

    /// <summary>
    /// Point 1 seeds the sum and points 2..n are added to it, so n = 3 gives VP(r1,r1) + VP(r2,r2)
    /// + VP(r3,r3). An n of 1 or less still evaluates point 1.
    /// </summary>
    private Matrix MomentOfResiduals (int n, Datum data, Array parameters, Model model) {
      int i;
      Matrix result = new Matrix(0);
      Array r = new Array(0);
      Arrays.op_Assign(ref r, ResidualVector(1, data, parameters, model));
      Matrices.op_Assign(ref result, Matrices.VectorProduct(r, r));
      for (i = 2; i <= n; i++) {
        Arrays.op_Assign(ref r, ResidualVector(i, data, parameters, model));
        result.IncBy(Matrices.VectorProduct(r, r));
      }
      return result;
    }

    /// <summary>
    /// The residual at point i: the measured response less the model's response at that x.
    /// </summary>
    private Array ResidualVector (int i, Datum data, Array parameters, Model model) {
      Number x = new Number(0);
      Array y = new Array(0);
      Array yModel = new Array(0);
      data(i, ref x, ref y);
      model(parameters, x, ref yModel);
      return Arrays.op_Subtraction(y, yModel);
    }

    /// <summary>
    /// Sets the starting values: lambda 0.01, nu 10, both counters zero and all 101 history entries
    /// zero.
    /// </summary>
    public void Initialize() {
      lambda.Set(0.01);
      nu.Set(10);
      steps = 0;
      repeatedSteps = 0;
      int i;
      for (i = 0; i <= 100; i++) {
        Numbers.op_Assign(ref objFnHist[i], 0);
      }
    }

    /// <summary>
    /// Pads step numbers with three, two or one spaces so the value column lines up. For steps =
    /// 12, rows 0–9 come from the first loop and rows 10–12 from the else branch.
    /// </summary>
    public void Statistics(System.IO.StreamWriter sw) {
      int i, r, c;
      Number objFn = new Number(0);
      c = steps;
      string s = "It took  " + c;
      s += " iteration steps";
      sw.WriteLine(s);
      c = repeatedSteps;
      s = "of which " + c;
      s += " were repeats.";
      sw.WriteLine(s);
      s = "The objective function history was:";
      sw.WriteLine(s);
      s = "step   objective function";
      sw.WriteLine(s);
      sw.Flush();
      if (steps > 9) {
        for (i = 0; i <= 9; i++) {
          c = i;
          s = "   " + c + "     ";
          objFn = objFnHist[i];
          s += objFn.Typeset();
          sw.WriteLine(s);
        }
        sw.Flush();
        if (steps > 99) {
          r = 0;
          for (i = 10; i <= 99; i++) {
            c = i;
            s = "  " + c + "     ";
            objFn = objFnHist[i];
            s += objFn.Typeset();
            sw.WriteLine(s);
            r++;
            // Flushes after every ten rows; r keeps counting from this loop into the next one.
            if (r == 10) {
              r = 0;
              sw.Flush();
            }
          }
          for (i = 100; i <= steps; i++) {
            c = i;
            s = " " + c + "     ";
            objFn = objFnHist[i];
            s += objFn.Typeset();
            sw.WriteLine(s);
            r++;
            if (r == 10) {
              r = 0;
              sw.Flush();
            }
          }
        } else {
          r = 0;
          for (i = 10; i <= steps; i++) {
            c = i;
            s = "  " + c + "     ";
            objFn = objFnHist[i];
            s += objFn.Typeset();
            sw.WriteLine(s);
            r++;
            if (r == 10) {
              r = 0;
              sw.Flush();
            }
          }
        }
      } else {
        for (i = 0; i <= steps; i++) {
          c = i;
          s = "   " + c + "     ";
          objFn = objFnHist[i];
          s += objFn.Typeset();
          sw.WriteLine(s);
        }
        sw.Flush();
      }
    }

    public void Nullify() {
      Initialize();
    }

    private Number lambda;
    private Number nu;
    private Number[] objFnHist;
    private int repeatedSteps;
    private int steps;
  }
}
}
