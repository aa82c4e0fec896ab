// Does the engine's part for the scripts in src/.
using UnityEngine;

var mover = new RandomMove { direction = RandomMove.Direction.Forward, position = new(20, 0, 0) };
mover.SendMessage("Start");
var bullet = new BulletCS { Explosion = new() { name = "Explosion" } };
bullet.Init(new GunCS());
bullet.SendMessage("OnTriggerEnter", new Collider { name = "Enemy", tag = "Enemy" });
for (var i = 0; i < 6; i++) {
	Scene.Run(1);
	Debug.Log($"{Time.time:0} s: {mover.position} -> {mover.Target}");
}
