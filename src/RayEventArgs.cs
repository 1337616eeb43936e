/*
 * Event data for ray input: the sending layer plus an optional ray and hit, null when absent.
 */
using System;
using UnityEngine;

public class RayEventArgs : EventArgs
{
	public RayEventArgs(Layer senderLayer, Ray? inputRay, RaycastHit? hit)
	{
		SenderLayer = senderLayer;
		InputRay = inputRay;
		Hit = hit;
	}

	public Layer SenderLayer { get; private set; }
	public Ray? InputRay { get; private set; }
	public RaycastHit? Hit { get; private set; }
}
