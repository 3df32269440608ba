/*
 * Lists antialiasing modes: the FXAA variants, NFAA, SSAA and DLAA, with FXAA2 first.
 */
using UnityEngine;

namespace UltimateSurvival {
    namespace StandardAssets {
        public enum AAMode {FXAA2, FXAA3Console, FXAA1PresetA, FXAA1PresetB, NFAA, SSAA, DLAA}
    }
}
