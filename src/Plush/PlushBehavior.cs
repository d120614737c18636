using UnityEngine;

namespace Plush {
	/// <summary>
	/// Base of the Plush components: Start hands over to StartUp.
	/// </summary>
	public class PlushBehavior : MonoBehaviour {
		public bool DebugEnabled;

		void Start() {
			StartUp();
		}

		public virtual void StartUp() {
		}
	}
}
