/*
 * Distinguishes the two smelting station kinds, furnace and campfire, with furnace as zero.
 */
using UnityEngine;

namespace UltimateSurvival {
	public enum SmeltingStationType {
		Furnace,
		Campfire,
	}
}
