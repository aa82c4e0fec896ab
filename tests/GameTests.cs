/*
 * Tests drive the src scripts through the stub's Scene clock and SendMessage. They check a
 * wandering mover, a bullet's lifetime and its trigger hits, against the shared static Time.time
 * and Scene.objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	[Fact]
	public void MoverWandersAlongItsAxis() {
		var mover = new RandomMove { speed = 1000, position = new(20, 1, 2) };
		mover.SendMessage("Start");
		Scene.Run(0.5f);
		var target = mover.Target;
		Assert.InRange(target.z, -98, 102);
		Assert.Equal((20f, 1f, target), (target.x, target.y, mover.position));
		Scene.Run(5);
		Assert.NotEqual(target, mover.Target);
	}

	[Fact]
	public void BulletDiesAfterItsLifetimeFromInit() {
		var bullet = new BulletCS();
		// The one-second run before Init shows the lifetime counts from Init, not from
		// construction.
		Scene.Run(1);
		bullet.Init(new GunCS());
		Scene.Run(bullet.maxLifetime - 0.1f);
		Assert.Equal(float.PositiveInfinity, bullet.destroyAt);
		Scene.Run(0.2f);
		Assert.True(bullet.destroyAt < Time.time);
	}

	[Fact]
	public void BulletExplodesOnlyOnEnemies() {
		var bullet = new BulletCS { Explosion = new() { name = "Boom" }, position = new(1, 2, 3) };
		bullet.SendMessage("OnTriggerEnter", new Collider { tag = "Enemy" });
		var clone = Scene.objects.Single(o => o.name == "Boom(Clone)");
		Assert.Equal((bullet.position, Time.time + 3, Time.time), (clone.position, clone.destroyAt, bullet.destroyAt));
		// A non-Enemy hit with an explosion set, and an Enemy hit with none, must add no object
		// yet still destroy the bullet at once.
		foreach (var (explosion, tag) in new[] { (new GameObject(), ""), (null, "Enemy") }) {
			bullet = new BulletCS { Explosion = explosion };
			var hit = new Collider { tag = tag };
			// This is read after the Collider is made, since every GameObject constructor adds
			// itself to Scene.objects.
			var count = Scene.objects.Count;
			bullet.SendMessage("OnTriggerEnter", hit);
			Assert.Equal((count, Time.time), (Scene.objects.Count, bullet.destroyAt));
		}
	}
}
