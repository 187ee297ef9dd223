using UnityEngine;
public class CameraFollow : MonoBehaviour {

	public Transform player;
	public Vector3 offset;

	// Update is called once per frame
	void Update () {
		// Z comes from the offset alone, not the player, so the camera stays at a fixed depth in
		// front of the scene.
		transform.position = new Vector3 (player.position.x + offset.x, player.position.y + offset.y, offset.z);
	}
}
