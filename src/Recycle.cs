using UnityEngine;

/// <summary>
/// On a reel symbol from SLOTS.item_pooling. SLOTS.tick enables it when it puts the symbol on a
/// reel; once the reel has carried the symbol below recycle_y it goes back to the end of the pool,
/// hidden and off the reel, and switches itself off until tick takes it again.
/// </summary>
public class Recycle : MonoBehaviour {

	public float recycle_y = -6.6f;

	void FixedUpdate () {
		if (transform.position.y < recycle_y) {
			GetComponent<SpriteRenderer>().enabled = false;
			transform.Find("za").GetComponent<SpriteRenderer>().enabled = false;
			transform.Find("pred").GetComponent<SpriteRenderer>().enabled = false;
			transform.parent = null;
			transform.position = new Vector3(0, 100, 0);
			ALL.SLOTS_LINK.item_pooling.Add(gameObject);
			enabled = false;
		}
	}
}
