/*
 * Lists the mouse input codes as fixed integers, with None as zero.
 */
using UnityEngine;

	public enum MouseCodeEnum {
		None = 0,
		ScrollWheel = 1,
		X = 2,
		Y = 3,
	}
