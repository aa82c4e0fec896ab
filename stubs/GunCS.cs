// Stand-in for the demo set's gun that BulletCS keeps; nothing calls a member of it.
public class GunCS : UnityEngine.MonoBehaviour { }
