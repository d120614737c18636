using System.Linq;
using Plush;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DecorTests : SceneTest
{
	/// <summary>
	/// The base queue is 3000, so each expected queue below reads as 3000 plus a depth.
	/// </summary>
	static readonly Shader shader = new Shader { renderQueue = 3000 };

	[Fact]
	public void MaterialFollowsTheLevelAndTheDistance()
	{
		// With inlevel 2 and the object at y 250, the by-level renderer is expected to take
		// mats[1], while the other one may take any of the three.
		Scenes.Make<GameManager>("GameManager").inlevel = 2;
		Material[] mats = { new Material(shader), new Material(shader), new Material(shader) };
		matbylvl byLevel = Scenes.Make("far", null, typeof(Renderer), typeof(matbylvl)).GetComponent<matbylvl>();
		byLevel.bylvl = true;
		byLevel.mat = mats;
		byLevel.transform.position = new Vector3(0, 250, 0);
		matbylvl random = Scenes.Make("any", null, typeof(Renderer), typeof(matbylvl)).GetComponent<matbylvl>();
		random.mat = mats;
		Engine.Step(0.1f);
		Assert.Same(mats[1], byLevel.GetComponent<Renderer>().material);
		Assert.Contains(random.GetComponent<Renderer>().material, mats);
	}

	[Fact]
	public void ScrollbarGoesToTheTopOnEachEnable()
	{
		GameObject list = Scenes.Make("list", null, typeof(Scrollbar));
		list.AddComponent<scroll_at_up>();
		Scrollbar bar = list.GetComponent<Scrollbar>();
		// Adding the script sets the value to 1 at once, and deactivating and then reactivating
		// sets it to 1 again through OnEnable.
		Assert.Equal(1, bar.value);
		bar.value = 0.3f;
		list.SetActive(false);
		list.SetActive(true);
		Assert.Equal(1, bar.value);
	}

	[Fact]
	public void EffectAppearsForThreeSeconds()
	{
		sfx effect = Scenes.Make<sfx>("sfx");
		effect.transform.position = new Vector3(2, 1, 0);
		effect.obj = Scenes.Make("spark", Scenes.PrefabHolder(), typeof(Animation));
		effect.sf();
		Animation spark = Object.FindObjectOfType<Animation>();
		Assert.Equal(new Vector3(2, 1, 0), spark.transform.position);
		// At 2.9 s the spark still exists, and the next 0.1 s reaches 3 s, after which it compares
		// equal to null.
		Scenes.Run(2.9f);
		Assert.True(spark != null);
		Scenes.Run(0.1f);
		Assert.True(spark == null);
	}

	static int[] Queues(GameObject root)
	{
		return root.GetComponentsInChildren<Renderer>().Select(r => r.material.renderQueue).ToArray();
	}

	static GameObject Tree()
	{
		GameObject root = Scenes.Make("root", null, typeof(Renderer), typeof(SetRenderDepth));
		GameObject child = Scenes.Make("child", root.transform, typeof(Renderer));
		Scenes.Make("nested", child.transform, typeof(Renderer), typeof(SetRenderDepth)).GetComponent<SetRenderDepth>().depth = 2;
		root.GetComponent<SetRenderDepth>().depth = 5;
		foreach (Renderer r in root.GetComponentsInChildren<Renderer>())
			r.material = new Material(shader);
		return root;
	}

	[Fact]
	public void RenderDepthIsSetDownTheTreeAndNestedDepthsKeepTheirOwn()
	{
		GameObject root = Tree();
		Engine.Step(0.1f);
		// Root depth 5 reaches the child, which has no SetRenderDepth, while nested keeps its own
		// 2. Adding 2 then raises each depth: 5+2 and 2+2 give 3007, 3007, 3004.
		Assert.Equal(new[] { 3005, 3005, 3002 }, Queues(root));
		SetRenderDepth.ApplyRelative(root, 2, true);
		Assert.Equal(new[] { 3007, 3007, 3004 }, Queues(root));
	}

	[Fact]
	public void RenderDepthWithoutRecursionTouchesOnlyItsObjectAndRelativeDepthsAddUp()
	{
		GameObject root = Tree();
		SetRenderDepth.Apply(root, 1, false);
		// Without a step, the root's depth 5 is never applied: Apply(root, 1) replaces it and
		// touches the root alone. Two relative +2 steps then give root 1+4=5, which the child
		// follows, and nested 2+4=6. A non-recursive +3 moves only the root, to 8.
		Assert.Equal(new[] { 3001, 3000, 3000 }, Queues(root));
		SetRenderDepth.ApplyRelative(root, 2, true);
		SetRenderDepth.ApplyRelative(root, 2, true);
		Assert.Equal(new[] { 3005, 3005, 3006 }, Queues(root));
		SetRenderDepth.ApplyRelative(root, 3, false);
		Assert.Equal(new[] { 3008, 3005, 3006 }, Queues(root));
	}
}
