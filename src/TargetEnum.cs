/*
 * Lists five target kinds as fixed integers, with Height as zero.
 */
using UnityEngine;

	public enum TargetEnum {
		Height = 0,
		Distance = 1,
		PanX = 2,
		PanY = 3,
		Pivot = 4,
	}
