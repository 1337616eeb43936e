/*
 * Immutable layer record: its name, its camera and whether it blocks input.
 */
using UnityEngine;

public class Layer {
	public string Name { get; private set; }
	public Camera Camera { get; private set; }
	public bool BlocksInput { get; private set; }
	
	public Layer(string name, Camera camera, bool blocksInput) {
		Name = name;
		Camera = camera;
		BlocksInput = blocksInput;
	}
}
