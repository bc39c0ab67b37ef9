// The forest scene's jobs, played through the example host.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the forest scene through the host: the constructor loads it and runs one frame before each
/// test. The static properties read the scripts' myScript instances on every access. One test
/// drives the dino with keys, stick axes and the Jump button and checks clip, position, heading and
/// upward velocity. The other hits tagged objects and checks score, counts and completion.
/// </summary>
public class ForestTests : Play
{
	static Transform Rig => DinoCtrl_F.myScript.transform;
	static string Clip => DinoCtrl_F.myScript.MyDino[0].GetComponent<Animation>().playing;
	static DinoCollider_F Smash => DinoCollider_F.myScript;
	static ForestTaskScript Task => ForestTaskScript.myScript;

	public ForestTests()
	{
		Engine.LoadScene("Forest_Final");
		Host.Frame();
	}

	[Fact]
	public void StickAndKeysWalkRunBackUpTurnAndJump()
	{
		Assert.Equal("IdleNew", Clip);
		Input.SetKey(KeyCode.UpArrow, true);
		Host.Run(1);
		Assert.Equal("RunNew", Clip);
		Near(new Vector3(20, 0, 0), Rig.position, 1);
		Input.SetKey(KeyCode.UpArrow, false);
		Host.Frame();
		Assert.Equal("IdleNew", Clip);

		var start = Rig.position;
		Host.Stick(0, 0.5f, 1);
		// Half the stick covers 3.75 units in a second, under a third of the 12.5 a full stick
		// covers, so speed does not grow in step with the stick.
		Near(start + new Vector3(3.75f, 0, 0), Rig.position, 0.2f);
		start = Rig.position;
		Host.Stick(0, 1, 1);
		Near(start + new Vector3(12.5f, 0, 0), Rig.position, 0.7f);

		start = Rig.position;
		Input.SetKey(KeyCode.DownArrow, true);
		Host.Run(1);
		Assert.Equal("WalkNew", Clip);
		Near(start + new Vector3(-5, 0, 0), Rig.position, 0.3f);
		Input.SetKey(KeyCode.DownArrow, false);

		Host.Hold(new[] { KeyCode.LeftArrow }, 1);
		Assert.InRange(Rig.eulerAngles.y, 319, 321);
		Host.Hold(new[] { KeyCode.RightArrow }, 0.5f);
		Assert.InRange(Rig.eulerAngles.y, 339, 341);

		var body = Rig.GetComponent<Rigidbody>();
		Host.Hold(new[] { KeyCode.Space }, 0.05f);
		// With no gravity in the stub body, velocity.y keeps each jump's 3000, so it counts jumps:
		// a press 0.05 s after the first adds nothing, one a second later adds another 3000.
		Assert.Equal(3000, body.velocity.y);
		Host.Hold(new[] { KeyCode.Space }, 0.05f);
		Assert.Equal(3000, body.velocity.y);
		Host.Run(1);
		Host.Hold(new[] { KeyCode.Space }, 0.05f);
		Assert.Equal(6000, body.velocity.y);

		// The stick's Jump button jumps too; a second later the stick walks with the walk clip
		// playing forward again after the back-up.
		Host.Run(1);
		Input.SetButton("Jump", true);
		Host.Frame();
		Input.SetButton("Jump", false);
		Assert.Equal(9000, body.velocity.y);
		Host.Run(1.05f);
		Input.SetAxis("Vertical", 0.5f);
		Host.Frame();
		Assert.Equal("WalkNew", Clip);
		Assert.Equal(1, DinoCtrl_F.myScript.MyDino[0].GetComponent<Animation>()["WalkNew"].speed);
		Input.SetAxis("Vertical", 0);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HitsCountAgainstTheForestTargetsAndCompleteTheLevel()
	{
		Host.Hit("Tree");
		Assert.Equal((5, 1, 1), (Smash.ScoreInGame, Smash.Count_Tree, Task.TargetCountDone));
		Assert.Equal("5", Smash.Text_ScoreInGame.text);
		Host.Hit("Tree");
		Host.Hit("Tree");
		Assert.Equal((15, 3, 2), (Smash.ScoreInGame, Smash.Count_Tree, Task.TargetCountDone));
		Host.Hit("Stag");
		Assert.Equal((65, 3), (Smash.ScoreInGame, Task.TargetCountDone));
		Assert.False(Smash.Is_LeveComplete);
		Host.Hit("DinoChild1");
		Assert.Equal((1, 4), (Smash.Count_Apatosaurus, Task.TargetCountDone));
		Assert.True(Smash.Is_LeveComplete);
		Assert.Empty(Engine.Errors);
	}
}
