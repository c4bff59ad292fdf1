/// <summary>
/// Holds string constants for achievement milestones in meters or points, plus one leaderboard, so
/// callers refer to each identifier by member name instead of repeating the literal.
/// </summary>
public static class GPGSIds
{
	/// <summary>
	/// Members are not in numeric order, so look one up by name and not by its position. Being
	/// const, each value is copied into the calling code at compile time, so changing a value means
	/// recompiling every caller.
	/// </summary>
	public const string achievement_60000_meters = "YOUR_ACHIEVEMENT_ID_60000_METERS";

	public const string achievement_20000_meters = "YOUR_ACHIEVEMENT_ID_20000_METERS";

	public const string achievement_100000_pionts = "YOUR_ACHIEVEMENT_ID_100000_PIONTS";

	public const string achievement_200000_meters = "YOUR_ACHIEVEMENT_ID_200000_METERS";

	public const string achievement_30000_meters = "YOUR_ACHIEVEMENT_ID_30000_METERS";

	public const string achievement_100000_points = "YOUR_ACHIEVEMENT_ID_100000_POINTS";

	public const string achievement_80000_meters = "YOUR_ACHIEVEMENT_ID_80000_METERS";

	public const string achievement_40000_meters = "YOUR_ACHIEVEMENT_ID_40000_METERS";

	public const string achievement_15000_meters = "YOUR_ACHIEVEMENT_ID_15000_METERS";

	public const string achievement_300_meters = "YOUR_ACHIEVEMENT_ID_300_METERS";

	public const string achievement_150000_meters = "YOUR_ACHIEVEMENT_ID_150000_METERS";

	/// <summary>
	/// This is the only leaderboard constant; every other member here is an achievement.
	/// </summary>
	public const string leaderboard_highest_points = "YOUR_LEADERBOARD_ID_HIGHEST_POINTS";

	public const string achievement_100000_meters = "YOUR_ACHIEVEMENT_ID_100000_METERS";

	public const string achievement_5000_meters = "YOUR_ACHIEVEMENT_ID_5000_METERS";

	public const string achievement_1000000_points = "YOUR_ACHIEVEMENT_ID_1000000_POINTS";

	public const string achievement_10000_meters = "YOUR_ACHIEVEMENT_ID_10000_METERS";
}
