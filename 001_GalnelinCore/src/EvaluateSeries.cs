namespace Galnelin.Core
{
/// <summary> EvaluateSeries is an abstract data type supplying the
/// coefficients and eos property.</summary>
public interface EvaluateSeries
{
	/// <summary>
	/// The flag is settable, so the implementation can report reaching the end of the series.
	/// </summary>
	bool eos { get; set; }

	/// <summary>
	/// Returns the n-th coefficient for the argument x.
	/// </summary>
	Numbers.Number GetCoef(int n, Numbers.Number x);
}
}
