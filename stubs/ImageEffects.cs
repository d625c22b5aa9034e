// Plain stand-ins for the two camera image effects: they only render, so here they are behaviours
// that the scripts switch on and off and nothing more.
using UnityEngine;

public class SepiaToneEffect : MonoBehaviour { }
public class NoiseEffect : MonoBehaviour { }
