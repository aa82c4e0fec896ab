/*
 * Moves the object back and forth along one world axis toward randomly chosen targets. Start sets
 * a 200-unit range centred on the starting coordinate and schedules RandomPosition every 5 seconds
 * to pick a new target in that range. Update then steps toward the current target at speed units
 * per second.
 */
using UnityEngine;

public class RandomMove : MonoBehaviour {
	public float MaxPos, MinPos;
	public float speed = 5f;
	public Vector3 Target = Vector3.zero;
	public Direction direction;
	public enum Direction{Left,Right,Forward,Backward}
	void Start(){
		// Forward/Backward use the x axis and Left/Right the z axis; for example, a start x of 20
		// gives the range -80 to 120.
		if (direction == Direction.Forward || direction == Direction.Backward){
			MinPos = transform.position.x - 100;
			MaxPos = transform.position.x + 100;
		}else if (direction == Direction.Left || direction == Direction.Right){
			MinPos = transform.position.z - 100;
			MaxPos = transform.position.z + 100;
		}
		Target = transform.position;
		// The first pick runs immediately, so a new target can replace the old one before it is
		// reached.
		InvokeRepeating ("RandomPosition",0f,5f);	
	}
	public void RandomPosition () {
		if (direction == Direction.Forward || direction == Direction.Backward){
			Target = new Vector3(
				Random.Range(MinPos,MaxPos),
				transform.position.y,
				transform.position.z);
		}else if (direction == Direction.Left || direction == Direction.Right){
			Target = new Vector3(	
				transform.position.x,
				transform.position.y,
				Random.Range(MinPos,MaxPos));
		}
	}
	void Update(){
		if (transform.position != Target){
			// MoveTowards stops exactly at Target instead of overshooting it.
			transform.position = Vector3.MoveTowards (
				transform.position,
				Target,			
				Time.deltaTime * speed);
		}	
	}
}
