/// <summary>
/// Groups the top-scores leaderboard ID and seven achievement IDs as compile-time string constants.
/// </summary>
public static class Servicess
{
	public const string leaderboard_top_scores = "LEADERBOARD_TOP_SCORES_ID";
	public const string a1 = "ACHIEVEMENT_1_ID";
	public const string a2 = "ACHIEVEMENT_2_ID";
	public const string a3 = "ACHIEVEMENT_3_ID";
	public const string a4 = "ACHIEVEMENT_4_ID";
	public const string a5 = "ACHIEVEMENT_5_ID";
	public const string a6 = "ACHIEVEMENT_6_ID";
	public const string a7 = "ACHIEVEMENT_7_ID";
}
