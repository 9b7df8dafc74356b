// Stand-in for the 2DxFX plug-in, not its code: the effect is switched on and off, nothing is drawn.
using UnityEngine;

public class _2dxFX_Lightning : MonoBehaviour { }
