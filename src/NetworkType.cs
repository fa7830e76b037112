/// <summary>
/// The four ad networks; Monotization passes each to NetworkFactory.Network.
/// </summary>
public enum NetworkType
{
	UnityAd,
	Airpush,
	ChartBoost,
	StartaApp
}
