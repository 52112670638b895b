/*
 * Component whose Start is empty, so attaching it adds no behaviour.
 */
using UnityEngine;

public class AnchorUpdate : MonoBehaviour
{
	private void Start()
	{
	}
}
