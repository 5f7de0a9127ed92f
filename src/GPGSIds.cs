/// <summary>
/// Holds compile-time string identifiers, one per achievement or leaderboard, grouped only by the
/// achievement_ and leaderboard_ name prefixes and not by their order in the file. The class is
/// static and has no behavior. Because each member is const, its value is copied into any assembly
/// that references it at that assembly's compile time, so a caller built against an older value
/// keeps that value until it is rebuilt. Nothing here checks that the values are unique or
/// non-empty.
/// </summary>
public static class GPGSIds
{
	/// <summary>
	/// Some names contain double underscores, such as offshore__all_races_completed, and callers
	/// must spell them exactly that way.
	/// </summary>
	public const string achievement_master_pilot = "YOUR_ACHIEVEMENT_MASTER_PILOT_ID";

	/// <summary>
	/// Each of five groups (offshore, classic, hovercraft, catamaran, hydroplane) has a pair of
	/// constants, __all_races_completed and __championship_completed, and the two halves of each
	/// pair are not placed next to each other.
	/// </summary>
	public const string achievement_offshore__all_races_completed = "YOUR_ACHIEVEMENT_OFFSHORE_ALL_RACES_COMPLETED_ID";

	public const string achievement_offshore__championship_completed = "YOUR_ACHIEVEMENT_OFFSHORE_CHAMPIONSHIP_COMPLETED_ID";

	/// <summary>
	/// The same five groups also each have a _king constant: catamaran, offshore, hydroplane,
	/// hovercraft and classic.
	/// </summary>
	public const string achievement_catamaran_king = "YOUR_ACHIEVEMENT_CATAMARAN_KING_ID";

	public const string leaderboard_collected_boats = "YOUR_LEADERBOARD_COLLECTED_BOATS_ID";

	/// <summary>
	/// Timed leaderboards cover tiers 1 to 5, each with a 12_mile and a 14_mile constant, ten in
	/// all, so adding a tier means adding both entries.
	/// </summary>
	public const string leaderboard_tier_4_best_time_12_mile = "YOUR_LEADERBOARD_TIER_4_BEST_TIME_12_MILE_ID";

	public const string achievement_offshore_king = "YOUR_ACHIEVEMENT_OFFSHORE_KING_ID";

	public const string achievement_classic__championship_completed = "YOUR_ACHIEVEMENT_CLASSIC_CHAMPIONSHIP_COMPLETED_ID";

	public const string leaderboard_tier_3_best_time_14_mile = "YOUR_LEADERBOARD_TIER_3_BEST_TIME_14_MILE_ID";

	/// <summary>
	/// There are seven _tweaker achievements: propeller, body, clutch, filter, engine, nitrous and
	/// gearbox.
	/// </summary>
	public const string achievement_propeller_tweaker = "YOUR_ACHIEVEMENT_PROPELLER_TWEAKER_ID";

	public const string achievement_serial_winner = "YOUR_ACHIEVEMENT_SERIAL_WINNER_ID";

	public const string achievement_hovercraft__championship_completed = "YOUR_ACHIEVEMENT_HOVERCRAFT_CHAMPIONSHIP_COMPLETED_ID";

	public const string achievement_body_tweaker = "YOUR_ACHIEVEMENT_BODY_TWEAKER_ID";

	public const string achievement_clutch_tweaker = "YOUR_ACHIEVEMENT_CLUTCH_TWEAKER_ID";

	public const string leaderboard_tier_5_best_time_14_mile = "YOUR_LEADERBOARD_TIER_5_BEST_TIME_14_MILE_ID";

	public const string achievement_hydroplane_king = "YOUR_ACHIEVEMENT_HYDROPLANE_KING_ID";

	public const string achievement_loyal_player = "YOUR_ACHIEVEMENT_LOYAL_PLAYER_ID";

	public const string achievement_catamaran__championship_completed = "YOUR_ACHIEVEMENT_CATAMARAN_CHAMPIONSHIP_COMPLETED_ID";

	public const string achievement_classic__all_races_completed = "YOUR_ACHIEVEMENT_CLASSIC_ALL_RACES_COMPLETED_ID";

	public const string leaderboard_tier_1_best_time_12_mile = "YOUR_LEADERBOARD_TIER_1_BEST_TIME_12_MILE_ID";

	public const string achievement_boat_of_your_dreams = "YOUR_ACHIEVEMENT_BOAT_OF_YOUR_DREAMS_ID";

	/// <summary>
	/// The leaderboards without a time are total_cash_earned, all_perfect_starts, collected_boats,
	/// total_distance and all_perfect_shifts.
	/// </summary>
	public const string leaderboard_total_cash_earned = "YOUR_LEADERBOARD_TOTAL_CASH_EARNED_ID";

	public const string leaderboard_all_perfect_starts = "YOUR_LEADERBOARD_ALL_PERFECT_STARTS_ID";

	public const string achievement_skilled_pilot = "YOUR_ACHIEVEMENT_SKILLED_PILOT_ID";

	public const string achievement_lucky_pilot = "YOUR_ACHIEVEMENT_LUCKY_PILOT_ID";

	public const string achievement_hovercraft__all_races_completed = "YOUR_ACHIEVEMENT_HOVERCRAFT_ALL_RACES_COMPLETED_ID";

	/// <summary>
	/// personal_best_time_12 and _14 match the two distances of the tier boards, but their names
	/// carry no tier and drop the _mile suffix.
	/// </summary>
	public const string leaderboard_personal_best_time_12 = "YOUR_LEADERBOARD_PERSONAL_BEST_TIME_12_ID";

	public const string achievement_catamaran__all_races_completed = "YOUR_ACHIEVEMENT_CATAMARAN_ALL_RACES_COMPLETED_ID";

	public const string achievement_upgrades_maniac = "YOUR_ACHIEVEMENT_UPGRADES_MANIAC_ID";

	public const string achievement_filter_tweaker = "YOUR_ACHIEVEMENT_FILTER_TWEAKER_ID";

	public const string achievement_starting_master = "YOUR_ACHIEVEMENT_STARTING_MASTER_ID";

	public const string achievement_engine_tweaker = "YOUR_ACHIEVEMENT_ENGINE_TWEAKER_ID";

	public const string leaderboard_total_distance = "YOUR_LEADERBOARD_TOTAL_DISTANCE_ID";

	public const string achievement_hovercraft_king = "YOUR_ACHIEVEMENT_HOVERCRAFT_KING_ID";

	public const string achievement_shopping_maniac = "YOUR_ACHIEVEMENT_SHOPPING_MANIAC_ID";

	public const string achievement_hydroplane__all_races_completed = "YOUR_ACHIEVEMENT_HYDROPLANE_ALL_RACES_COMPLETED_ID";

	public const string achievement_hydroplane__championship_completed = "YOUR_ACHIEVEMENT_HYDROPLANE_CHAMPIONSHIP_COMPLETED_ID";

	public const string leaderboard_tier_3_best_time_12_mile = "YOUR_LEADERBOARD_TIER_3_BEST_TIME_12_MILE_ID";

	public const string leaderboard_tier_4_best_time_14_mile = "YOUR_LEADERBOARD_TIER_4_BEST_TIME_14_MILE_ID";

	public const string achievement_millionaire = "YOUR_ACHIEVEMENT_MILLIONAIRE_ID";

	public const string achievement_nitrous_tweaker = "YOUR_ACHIEVEMENT_NITROUS_TWEAKER_ID";

	public const string achievement_i_know_how_to_start = "YOUR_ACHIEVEMENT_I_KNOW_HOW_TO_START_ID";

	public const string achievement_this_is_your_day = "YOUR_ACHIEVEMENT_THIS_IS_YOUR_DAY_ID";

	public const string achievement_just_one_more_race = "YOUR_ACHIEVEMENT_JUST_ONE_MORE_RACE_ID";

	public const string achievement_shifting_master = "YOUR_ACHIEVEMENT_SHIFTING_MASTER_ID";

	public const string achievement_classic_king = "YOUR_ACHIEVEMENT_CLASSIC_KING_ID";

	public const string achievement_master = "YOUR_ACHIEVEMENT_MASTER_ID";

	public const string achievement_unlimited_racer = "YOUR_ACHIEVEMENT_UNLIMITED_RACER_ID";

	public const string achievement_loyal_customer = "YOUR_ACHIEVEMENT_LOYAL_CUSTOMER_ID";

	public const string leaderboard_tier_1_best_time_14_mile = "YOUR_LEADERBOARD_TIER_1_BEST_TIME_14_MILE_ID";

	public const string achievement_i_know_how_to_shift = "YOUR_ACHIEVEMENT_I_KNOW_HOW_TO_SHIFT_ID";

	public const string achievement_boat_collector = "YOUR_ACHIEVEMENT_BOAT_COLLECTOR_ID";

	public const string leaderboard_tier_5_best_time_12_mile = "YOUR_LEADERBOARD_TIER_5_BEST_TIME_12_MILE_ID";

	public const string leaderboard_tier_2_best_time_12_mile = "YOUR_LEADERBOARD_TIER_2_BEST_TIME_12_MILE_ID";

	public const string achievement_gearbox_tweaker = "YOUR_ACHIEVEMENT_GEARBOX_TWEAKER_ID";

	public const string leaderboard_personal_best_time_14 = "YOUR_LEADERBOARD_PERSONAL_BEST_TIME_14_ID";

	public const string leaderboard_all_perfect_shifts = "YOUR_LEADERBOARD_ALL_PERFECT_SHIFTS_ID";

	/// <summary>
	/// Member order has no effect, so new constants can be added anywhere in the class.
	/// </summary>
	public const string leaderboard_tier_2_best_time_14_mile = "YOUR_LEADERBOARD_TIER_2_BEST_TIME_14_MILE_ID";
}
