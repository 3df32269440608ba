/*
 * Lists the phases of a shake: fading in, fading out, sustained and inactive.
 */
using UnityEngine;

namespace UltimateSurvival {
	public enum ShakeState {
		FadingIn,
		FadingOut,
		Sustained,
		Inactive,
	}
}
