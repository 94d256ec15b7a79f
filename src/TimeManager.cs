/*
 * A MonoBehaviour whose Start and Update are both empty.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
	void Start()
	{
	}

	void Update()
	{

	}

}
