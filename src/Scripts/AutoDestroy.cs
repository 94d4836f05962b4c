using UnityEngine;

/// <summary>
/// 自动销毁
/// </summary>
public class AutoDestroy : MonoBehaviour {
	public bool destroyAfterLaunchered;//destroy after launchered;

	void Awake( ) {
		if (destroyAfterLaunchered) {
			if (GameLogic.Launcher.Instance != null) {
				GameObject.Destroy(gameObject, 0);
			}
		} else {
			GameObject.Destroy(gameObject, delay);
		}
	}

	public float delay = 0f;//DEFAULT 0F
}
