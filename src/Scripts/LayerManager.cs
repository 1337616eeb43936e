/*
 * Keeps an ordered list of camera layers. Each layer gets its own camera instance, placed apart
 * from the others on X, and list order sets camera depth.
 */
using System.Collections.Generic;
using UnityEngine;

public static class LayerManager {
	private static List<Layer> layers = new List<Layer>();
	private static int nextSlot = 0;
	
	public static int Count {
		get {
			// Drops layers whose camera has been destroyed before counting, so reading Count also
			// prunes the list.
			layers.RemoveAll(layer => layer.Camera == null);
			return layers.Count;
		}
	}
	
	public static Layer InsertLayer(int index, string name, GameObject prefab, bool blocksInput) {
		GameObject cameraObject = (GameObject)Object.Instantiate(prefab);
		cameraObject.name = name;
		// Slots only grow, so cameras sit at x 100, 200, 300 and so on, and a slot is not reused
		// after a removal.
		cameraObject.transform.position = new Vector3(100f * ++nextSlot, 0f, 0f);
		Layer newLayer = new Layer(name, cameraObject.GetComponent<Camera>(), blocksInput);
		layers.Insert(index, newLayer);
		// Depth is renumbered 1 to n, so a later list entry renders on top of earlier ones.
		for (int i = 0; i < layers.Count; i++) {
			layers[i].Camera.depth = i + 1;
		}
		return newLayer;
	}
	
	public static void RemoveLayer(int index) {
		Object.Destroy(layers[index].Camera.gameObject);
		layers.RemoveAt(index);
	}
	
	public static Layer GetLastLayer() {
		return layers[Count - 1];
	}
	
	public static IEnumerable<Layer> Layers {
		get { return layers; }
	}
}
