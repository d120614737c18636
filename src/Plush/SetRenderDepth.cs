/*
 * Raises the render queue of materials on an object, and optionally on its descendants, by a depth
 * added to each shader's own queue. Static helpers find the component and apply an absolute or
 * relative depth, and StartUp applies the stored depth. isSetup is cleared in StartUp and set at
 * the end of Apply. While it is false, descendants that carry their own component are skipped.
 * Renderers are changed only while the application is playing.
 */
using UnityEngine;

namespace Plush {
	public class SetRenderDepth : PlushBehavior {
		/// <summary>
		/// This offset is added to the shader's renderQueue, so a shader queue of 3000 with depth 5
		/// gives 3005.
		/// </summary>
		public int depth;
        public bool isLocked;
        private bool isSetup;
        public bool applyToChildren = true;
        
		public static void Apply(GameObject obj, int depth, bool recursive) {
			SetRenderDepth h = obj.GetComponent<SetRenderDepth>();
			if (h != null) {
                h.applyToChildren = recursive;
				h.Apply(depth);
			}
		}

		/// <summary>
		/// Children are shifted first so the Apply below pushes the already-added depths; without
		/// recursion only this object's depth is shifted and applied.
		/// </summary>
		public static void ApplyRelative(GameObject obj, int depth, bool recursive) {
			if (recursive) {
				ApplyRelativeRecursive(obj, depth);
            }
            SetRenderDepth h = obj.GetComponent<SetRenderDepth>();
            if (h != null) {
                h.applyToChildren = recursive;
                // With recursion, h.depth has already been shifted, so it is applied as is. For
                // example, depth 10 shifted by 2 is applied as 12, not 14.
                h.Apply(recursive ? h.depth : h.depth + depth);
            }
		}

		public static void ApplyRelativeRecursive(GameObject obj, int depth) {
			SetRenderDepth h = obj.GetComponent<SetRenderDepth>();
			if (h != null) {
				h.depth += depth;
			}
			// Every descendant is visited, including those under objects that have no component.
			foreach (Transform t in obj.transform) {
				ApplyRelativeRecursive(t.gameObject, depth);
			}
		}

		public override void StartUp() {
            isSetup = false;
			Apply();
		}

		public void Apply(int d) {
			depth = d;
			Apply();
		}

        public void Apply() {
			if (Application.isPlaying){
				if (applyToChildren) {
					SetRenderDepthRecursively();
				}
				else {
					Renderer r = GetComponent<Renderer>();
					if (r != null && r.material != null) {
						r.material.renderQueue = r.material.shader.renderQueue + depth;
					}			
				}
			}
            isSetup = true;
		}

		public void SetRenderDepthRecursively() {
			SetRenderDepthRecursivelyObj(transform);
		}
		
		public void SetRenderDepthRecursivelyObj(Transform obj) {
			Renderer r = obj.GetComponent<Renderer>();
			if (r != null && r.materials.Length > 0) {
				obj.gameObject.GetComponent<Renderer>().material.renderQueue = obj.gameObject.GetComponent<Renderer>().material.shader.renderQueue + depth;
				if (DebugEnabled) {
					Debug.Log("SetRenderDepth["+name+"]: "+obj.gameObject.name+":"+obj.gameObject.GetComponent<Renderer>().material.renderQueue);
				}
			}
			else {
				if (DebugEnabled) {
					Debug.Log("SetRenderDepth["+name+"]: "+obj.gameObject.name+":No Renderer");
				}
			}
			if (obj.childCount > 0) {
				foreach (Transform t in obj) {
					SetRenderDepth renderOrder = t.gameObject.GetComponent<SetRenderDepth>();
					if (renderOrder != null) {
						// A child with its own component uses its own depth, and only once this
						// component has finished Apply. Children without the component take this
						// depth.
						if (isSetup){
							renderOrder.SetRenderDepthRecursively();
						}
					}
					else {
						SetRenderDepthRecursivelyObj(t);
					}
				}
			}
		}

		/// <summary>
		/// This form takes an explicit depth, ignores components on children, and applies the same
		/// offset to every descendant.
		/// </summary>
		public static void SetRenderDepthRecursively(Transform obj, int depth) {
			Renderer r = obj.GetComponent<Renderer>();
			if (r != null && r.materials.Length > 0) {
				obj.gameObject.GetComponent<Renderer>().material.renderQueue = obj.gameObject.GetComponent<Renderer>().material.shader.renderQueue + depth;
			}
			if (obj.childCount > 0) {
				foreach (Transform t in obj) {
					SetRenderDepthRecursively(t, depth);
				}
			}
		}		
	}
}
