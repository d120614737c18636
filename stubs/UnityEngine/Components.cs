// Stand-in for the engine's built-in components and assets: Collider, Rigidbody (no simulation),
// Renderer, Material, Shader, Animator, Animation, AudioSource (no sound), Canvas (nothing to lay
// out), Sprite, AnimationCurve, the animator's StateMachineBehaviour, and the script attributes and
// serialization callback.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Renderer : Component
	{
		[SerializeField] Material shared;
		bool own;

		/// <summary>Reading it gives this renderer its own copy of a material it shares.</summary>
		public Material material
		{
			get
			{
				if (!own && shared != null)
					shared = new Material(shared);
				own = true;
				return shared;
			}
			set
			{
				shared = value;
				own = true;
			}
		}

		public Material[] materials { get { return shared == null ? new Material[0] : new[] { material }; } }
	}

	public class Shader : Object
	{
		public int renderQueue = 2000;
	}

	public class Material : Object
	{
		public Shader shader;
		public int renderQueue;

		public Material(Shader shader)
		{
			this.shader = shader;
			renderQueue = shader.renderQueue;
		}

		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			name = source.name;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
	}

	public class Animation : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("AudioSource " + name + " plays");
		}
	}

	public class Canvas : Behaviour
	{
		public static void ForceUpdateCanvases()
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class AnimationCurve
	{
	}

	public class ScriptableObject : Object
	{
	}

	public struct AnimatorStateInfo
	{
	}

	/// <summary>The animator calls these as its states are entered, updated and left.</summary>
	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
		public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
	}

	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class RangeAttribute : System.Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class SerializeField : System.Attribute
	{
	}

	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();
		void OnAfterDeserialize();
	}
}
