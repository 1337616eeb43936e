/*
 * Checks the shared library pieces one at a time: the store's scrolling list under touch input,
 * keyframe animations in CodeanimManager, mesh building in MeshUtility, the object and prefab
 * pools, tuple equality, and RequestResponse completion. The tests for the list and the animations
 * start the game and then advance the engine frame by frame with fixed steps, so positions can be
 * compared against exact expected values. The mesh tests only reset the engine and never start the
 * game. The pool and tuple tests rely on no scene at all.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LibraryTests
{
	#region Scrolling lists
	/// <summary>
	/// Starts a fresh game with the given coins and opens the store, returning the scrolling list
	/// so its position can be read.
	/// </summary>
	static ContainerItems OpenStore(int coins)
	{
		GameRunner.Start();
		StorageManager.Instance.SetAmountCoins(coins);
		GameRunner.Press(Enums.ButtonType.MainMenu_Store);
		return GameObject.Find("ContainerItems").GetComponent<ContainerItems>();
	}

	/// <summary>
	/// Sets the pointer position and pressed state, then advances one frame so the list reads that
	/// input.
	/// </summary>
	static void Finger(float y, bool held)
	{
		Input.SetMouse(new Vector3(320f, y, 0f), held);
		Engine.Frame(Engine.FRAME_TIME);
	}

	[Fact]
	public void ADragMovesTheListByItsDistanceAndAReleaseSettlesItInsideItsBounds()
	{
		ContainerItems list = OpenStore(0);
		Finger(500f, true);
		Finger(300f, true);
		// Dragging from 500 to 300, 200 pixels, moves the list by -1 unit.
		Assert.Equal(-1f, list.transform.localPosition.y, 3);
		Finger(300f, false);
		Engine.Run(2f);
		// The drag above pushed the list past its upper bound; after release it settles back to
		// posMaxUp within 0.1.
		Assert.InRange(list.transform.localPosition.y, list.posMaxUp - 0.1f, list.posMaxUp + 0.1f);
	}

	[Fact]
	public void AReleasedListGoesOnWithInertiaWithinItsBounds()
	{
		ContainerItems list = OpenStore(0);
		Program.Command("drag", "320 200 320 500");
		float released = list.transform.localPosition.y;
		Engine.Run(2f);
		// After a fast drag the list keeps moving at least 0.5 further, yet still stops at or
		// before posMaxDown.
		Assert.InRange(list.transform.localPosition.y, released + 0.5f, list.posMaxDown);
	}

	[Fact]
	public void ATapReachesTheItemUnderItButADragDoesNot()
	{
		OpenStore(1000);
		// A drag that starts on an item must not buy it; only a plain tap does, and the item under
		// that point costs 100 (1000 to 900).
		Program.Command("drag", "320 160 320 60");
		Engine.Run(2f);
		Assert.Equal(1000, StorageManager.Instance.GetAmountCoins());
		Program.Command("touch", "320 160");
		Assert.Equal(900, StorageManager.Instance.GetAmountCoins());
	}

	[Fact]
	public void ALayerThatBlocksInputKeepsTouchesFromTheListBelow()
	{
		OpenStore(0);
		// The first tap at 0 coins opens a popup; the second tap at the same point must not reach
		// the list underneath and add another layer.
		Program.Command("touch", "320 160");
		int layers = LayerManager.Count;
		Program.Command("touch", "320 160");
		Assert.Equal(layers, LayerManager.Count);
		Assert.Equal("ModalPopupWithButton", LayerManager.GetLastLayer().Name);
	}
	#endregion

	#region CodeanimManager
	static CodeanimManager.NewCodeAnimation Animate(GameObject obj, bool loop, Action<string> log)
	{
		// Creates the manager only when no instance exists, because the engine-only tests never
		// boot the game.
		if (!CodeanimManager.Instance)
			typeof(CodeanimManager).GetProperty("Instance").SetValue(null, new GameObject("CodeanimManager").AddComponent<CodeanimManager>());
		// Keys: x reaches 1 at 0.5 s and 3 at 1 s, starting from 0.
		var anim = new CodeanimManager.NewGameobjectLocalPositionAnimation(new[] { 0.5f, 1f }, new ValueType[] { new Vector3(1, 0, 0), new Vector3(3, 0, 0) }, Vector3.zero);
		anim.AnimationEnded += (sender, e) => log("ended " + ((GameObject)e.Objs[0]).name);
		CodeanimManager.Instance.ActivateAnimation(anim, new object[] { obj }, loop);
		return anim;
	}

	[Fact]
	public void AnAnimationTakesItsKeyValuesAtItsKeyTimesThenEnds()
	{
		GameRunner.Start();
		GameObject obj = new GameObject("Animated");
		string log = "";
		Animate(obj, false, s => log += s);
		Assert.Equal(0f, obj.transform.localPosition.x);
		// In steps of 0.25 s: halfway to 1 gives 0.5, then 1, halfway from 1 to 3 gives 2, then 3,
		// and after the end it stays at 3.
		foreach (float x in new[] { 0.5f, 1f, 2f, 3f, 3f })
		{
			Engine.Frame(0.25f);
			Assert.Equal(x, obj.transform.localPosition.x, 3);
		}
		Assert.Equal("ended Animated", log);
	}

	[Fact]
	public void ALoopedAnimationRestartsAndAPausedOneHolds()
	{
		GameRunner.Start();
		GameObject obj = new GameObject("Animated");
		string log = "";
		CodeanimManager.NewCodeAnimation anim = Animate(obj, true, s => log += s);
		Engine.Run(1f);
		Engine.Frame(0.25f);
		// One second is a full cycle, so 0.25 s into the second loop x is back at 0.5.
		Assert.Equal(0.5f, obj.transform.localPosition.x, 3);
		CodeanimManager.Instance.PauseAnimation(anim);
		Engine.Run(2f);
		Assert.Equal(0.5f, obj.transform.localPosition.x, 3);
		CodeanimManager.Instance.ResumeAnimation(anim);
		Engine.Frame(0.25f);
		Assert.Equal(1f, obj.transform.localPosition.x, 3);
		CodeanimManager.Instance.StopAndRemoveAnimation(anim);
		Engine.Run(2f);
		Assert.Equal(1f, obj.transform.localPosition.x, 3);
		// A looped animation that is stopped never raises AnimationEnded.
		Assert.Equal("", log);
	}

	[Fact]
	public void AnAnimationRestartedByItsEndedHandlerRunsAgainAndTheOthersGoOn()
	{
		GameRunner.Start();
		GameObject first = new GameObject("First"), second = new GameObject("Second");
		string log = "";
		// The first animation carries two handlers: one logs, the other restarts it from inside
		// its own ended event.
		Animate(first, false, s => log += s).AnimationEnded += (sender, e) =>
		{
			CodeanimManager.Instance.StopAndRemoveAnimation(e.Anim);
			CodeanimManager.Instance.ActivateAnimation(e.Anim, e.Objs, false);
		};
		Engine.Frame(0.25f);
		Animate(second, false, s => log += s);
		// Four more frames: the first animation ends after three of them, restarts and reaches 0.5
		// on the fourth, while the second, started 0.25 s later, ends at 3.
		Util.Repeat(4, () => Engine.Frame(0.25f));
		Assert.Equal(0.5f, first.transform.localPosition.x, 3);
		Assert.Equal(3f, second.transform.localPosition.x, 3);
		Assert.Equal("ended Firstended Second", log);
	}
	#endregion

	#region MeshUtility
	static Bounds MeshBounds(Mesh mesh)
	{
		// Bounds are recalculated before they are read, so they always match the current vertices.
		mesh.RecalculateBounds();
		return mesh.bounds;
	}

	[Fact]
	public void CombiningChildrenKeepsTheParentsOwnMeshInTheResultAndUntouched()
	{
		Engine.Reset();
		GameObject parent = MeshUtility.CreatePlane(MeshUtility.HorizontalAnchor.Center, MeshUtility.VerticalAnchor.Center, false);
		Mesh own = parent.GetComponent<MeshFilter>().sharedMesh;
		Vector3[] vertices = own.vertices;
		GameObject child = MeshUtility.CreatePlane(MeshUtility.HorizontalAnchor.Center, MeshUtility.VerticalAnchor.Center, false);
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(2f, 0f, 0f);
		MeshUtility.CombineChildren(parent, false, false);
		// Combining leaves the parent's original mesh untouched; the result is a new mesh that
		// also holds the children.
		Assert.Equal(vertices, own.vertices);
		// A unit plane at x = 0 and another at x = 2 span from -0.5 to 2.5, 3 wide, and the planes
		// lie flat in x and z.
		Assert.Equal(new Vector3(3f, 0f, 1f), MeshBounds(parent.GetComponent<MeshFilter>().sharedMesh).size);
	}

	[Fact]
	public void APlaneIsOffsetByItsAnchorAndFlipMirrorsItAndReversesItsTriangles()
	{
		Engine.Reset();
		GameObject plane = MeshUtility.CreatePlane(MeshUtility.HorizontalAnchor.Left, MeshUtility.VerticalAnchor.Top, true);
		Mesh mesh = plane.GetComponent<MeshFilter>().sharedMesh;
		// A left and top anchor puts the plane at x 0 to 1 and z -1 to 0; passing true also adds a
		// BoxCollider.
		Assert.Equal(new Vector3(0f, 0f, -1f), MeshBounds(mesh).min);
		Assert.Equal(new Vector3(1f, 0f, 0f), MeshBounds(mesh).max);
		Assert.NotNull(plane.GetComponent<BoxCollider>());
		// Flip mirrors x to -1 to 0, reverses the triangle index order and keeps the UVs as they
		// were.
		Mesh flipped = mesh.Flip();
		Assert.Equal(new Vector3(-1f, 0f, -1f), MeshBounds(flipped).min);
		Assert.Equal(mesh.triangles.Reverse(), flipped.triangles);
		Assert.Equal(mesh.uv, flipped.uv);
	}

	[Fact]
	public void TheSizeOfAnObjectSpansItsChildrenMeshes()
	{
		Engine.Reset();
		GameObject parent = new GameObject("Parent");
		GameObject left = MeshUtility.CreatePlane(MeshUtility.HorizontalAnchor.Center, MeshUtility.VerticalAnchor.Center, false);
		GameObject right = MeshUtility.CreatePlane(MeshUtility.HorizontalAnchor.Center, MeshUtility.VerticalAnchor.Center, false);
		left.transform.parent = parent.transform;
		right.transform.parent = parent.transform;
		right.transform.localPosition = new Vector3(2f, 0f, 1f);
		// Planes at (0,0,0) and (2,0,1) span x -0.5 to 2.5 and z -0.5 to 1.5, giving 3 by 2.
		Assert.Equal(new Vector3(3f, 0f, 2f), parent.GetSize(true, false));
	}
	#endregion

	#region Pools
	/// <summary>
	/// An empty type used only as the pool's type argument.
	/// </summary>
	class Pooled { }

	[Fact]
	public void APoolReusesAReleasedObjectOnlyOnce()
	{
		GenericReusable<Pooled> first = GenericReusablePool<Pooled>.Instance.Acquire();
		first.Dispose();
		// A released object is handed out once more, and the next Acquire returns a different
		// object.
		Assert.Same(first, GenericReusablePool<Pooled>.Instance.Acquire());
		Assert.NotSame(first, GenericReusablePool<Pooled>.Instance.Acquire());
	}

	[Fact]
	public void APoolDropsAPrefabWhoseObjectWasDestroyed()
	{
		GameRunner.Start();
		// Prefabs are requested by resource path, and the new object is named after that path.
		ReusablePrefab prefab = ReusablePrefabPool.Instance.Acquire("Cameras/Camera-LogoBest");
		Assert.Equal("Cameras/Camera-LogoBest", prefab.Value.name);
		prefab.Dispose();
		UnityEngine.Object.Destroy(prefab.Value);
		// Destroy takes effect at the end of the frame, and only after that does the pool drop the
		// entry.
		Engine.Frame(Engine.FRAME_TIME);
		Assert.Null(ReusablePrefabPool.Instance.Find(reusable => reusable == prefab));
		Assert.NotSame(prefab, ReusablePrefabPool.Instance.Acquire("Cameras/Camera-LogoBest"));
	}
	#endregion

	[Fact]
	public void TuplesAreEqualByTheirItems()
	{
		// Tuples compare by their items, with operators and Equals alike; a different number of
		// items is never equal, and null items work in equality and hashing.
		Assert.True(Tuples.Create("G:1", 10L) == Tuples.Create("G:1", 10L));
		Assert.True(Tuples.Create("G:1", 10L, 2) != Tuples.Create("G:1", 10L, 3));
		Assert.False(Tuples.Create(1, 2, 3, 4).Equals(Tuples.Create(1, 2, 3)));
		Assert.Equal(Tuples.Create(1, "a", 2, "b").GetHashCode(), Tuples.Create(1, "a", 2, "b").GetHashCode());
		Assert.True(Tuples.Create((string)null, 10L) == Tuples.Create((string)null, 10L));
		Assert.False(Tuples.Create((string)null, 10L).Equals(Tuples.Create("G:1", 10L)));
		Assert.Equal(Tuples.Create((string)null, 10L).GetHashCode(), Tuples.Create((string)null, 10L).GetHashCode());
	}

	#region RequestResponse
	[Fact]
	public void ARequestResponseFinishesWithTheResultOrTheError()
	{
		GameRunner.Start();
		RequestResponse login = GameCenterLeaderboardFacade.Instance.Login();
		Assert.True(login.IsFinished);
		Assert.Null(login.Error);
		Assert.Equal(string.Empty, login.Result);
		RequestResponse failed = new RequestResponse();
		// The first argument is the error: when it is set, Result stays null and the second
		// argument is dropped.
		failed.ResultCallback("Could not submit score", "ignored");
		Assert.Equal("Could not submit score", failed.Error);
		Assert.Null(failed.Result);
	}

	[Fact]
	public void ACanceledRequestIsFinishedWithAnError()
	{
		RequestResponse response = new RequestResponse();
		Assert.False(response.IsFinished);
		// Cancel finishes the request with its own error, and a callback that arrives later
		// changes neither Error nor Result.
		response.Cancel();
		Assert.True(response.IsFinished);
		Assert.Equal("Manually aborted", response.Error);
		Assert.Null(response.Result);
		response.ResultCallback(null, "late");
		Assert.Equal("Manually aborted", response.Error);
		Assert.Null(response.Result);
	}
	#endregion
}
