// Stand-in for Unity's standard SmoothFollow camera script: the game only switches it on and off.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
}
