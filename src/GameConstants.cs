using UnityEngine;

/// <summary>
/// GameConstants contains static constant items used and/or shared by multiple scripts throughout the game.
/// </summary>
public class GameConstants
{
	// the character-type name/id for specific character characteristic/personality groups
	public const string CharMechanic			= "mechanic";
	public const string CharAgent				= "agent";
	public const string CharSeller				= "seller";
	public const string CharDeliveryBoy			= "delivery_boy";

	// the character-type name/id for specific tier boss characters
	public const string CharInfluenceGuy		= "rivalrace_1";
	/// <summary>
	/// Boss ids follow boss_&lt;tier&gt;_&lt;district&gt;, so tier order comes from the number, not
	/// the district name.
	/// </summary>
	public const string CharTier1Boss			= "boss_1_docks";
	public const string CharTier2Boss			= "boss_2_brooklyn";
	public const string CharTier3Boss			= "boss_3_bridgezone";
	public const string CharTier4Boss			= "boss_4_chinatown";
	public const string CharTier5Boss			= "boss_5_vegas";
}
