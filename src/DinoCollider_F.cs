/*
 * Scores the player's collisions with tagged scenery, animals and dinosaurs, and tracks progress
 * toward the per-type targets held by ForestTaskScript.myScript. OnCollisionEnter matches the
 * struck object's tag, adds points, bumps that type's counter, raises ForestTaskScript's
 * TargetCountDone while the counter is still within its target, pushes the object along
 * DinoCtrl_F.myScript.DinoMovement and retags it "SecondHit", so a scored object is not scored
 * again. Objects without a Rigidbody go through ForceObj, which gives them a temporary one.
 * TargetCheck sets Is_LeveComplete once every counter has reached its target. The static myScript
 * is assigned in Start, so other scripts can reach it only after that.
 */
using UnityEngine;

public class DinoCollider_F : MonoBehaviour
{
	public static DinoCollider_F myScript;
	/// <summary>
	/// Hits per type, compared one-to-one with the same-named targets on ForestTaskScript.myScript;
	/// this class only ever increments them.
	/// </summary>
	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Tree;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Ankylosaurus;
	public int Count_Stegosaurus;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;
	/// <summary>
	/// Running total; each scoring branch adds its points, and the display text is refreshed at the
	/// end of every collision.
	/// </summary>
	public int ScoreInGame;
	/// <summary>
	/// Set true by TargetCheck and never cleared in this class.
	/// </summary>
	public bool Is_LeveComplete = false;
	
	public GUIText Text_ScoreInGame;	// Score In Game
	
	
	public GameObject BloodPart;
	
	GameObject BloodClone;
	 
	public GameObject Sound_HumanSmash;
	public GameObject Sound_Finish;
	public GameObject Sound_Hits;
	public GameObject Sound_Human;
	public GameObject Sound_Car;
	
	void Start()
	{
		myScript = this;		
	}
	
	void Update()
	{ 
	}

	/// <summary>
	/// The level is complete only when each counter is at or above its target, so a target of zero
	/// never holds completion back while its counter is not negative. Example: a Stag target of 2
	/// with every other target 0 completes on the second stag hit.
	/// </summary>
	void TargetCheck()
	{
		print ("This is Target Check");
		
		if (Count_Stag >= ForestTaskScript.myScript.Count_Stag
		    && Count_Zebra >= ForestTaskScript.myScript.Count_Zebra
		    && Count_Tree >= ForestTaskScript.myScript.Count_Tree
		    && Count_Sheep >= ForestTaskScript.myScript.Count_Sheep
		    && Count_Prasaaurolophs >= ForestTaskScript.myScript.Count_Prasaaurolophs
		    && Count_Ankylosaurus >= ForestTaskScript.myScript.Count_Ankylosaurus
		    && Count_Stegosaurus >= ForestTaskScript.myScript.Count_Stegosaurus
		    && Count_Apatosaurus >= ForestTaskScript.myScript.Count_Apatosaurus
		    && Count_Bear >= ForestTaskScript.myScript.Count_Bear
		    && Count_Cow >= ForestTaskScript.myScript.Count_Cow) {
			print ("Level Complete");
			print ("Count  Hydrant : " + Count_Stag);
			Is_LeveComplete = true;
		}
	}
	
	#region Collision Detection
	/// <summary>
	/// The tag tests are separate ifs, not else-ifs, so their order matters: each scoring branch
	/// retags the object "SecondHit", which makes every later animal test fail and leaves only the
	/// final SecondHit test able to see it. TargetCountDone grows only while a counter is within a
	/// positive target: with a Stag target of 2, the first and second stag raise it and a third
	/// stag only adds score.
	/// </summary>
	void OnCollisionEnter (Collision Obj)
	{               
		if (Obj.gameObject.tag == "Tree" )
		{
			// Only a tree without a Rigidbody scores; a tree that already has one keeps its Tree
			// tag and nothing happens to it here.
			if (Obj.gameObject.GetComponent <Rigidbody> () == null) {
				ScoreInGame += 5;
				Count_Tree++;
				// ForceObj supplies the Rigidbody that lets the tree move, and outside game mode 1
				// it is the only route by which a tree hit reaches TargetCheck.
				ForceObj (50, Obj.gameObject);
				Text_ScoreInGame.text = ScoreInGame.ToString ();
				
				if (ForestTaskScript.myScript.Count_Tree > 0 &&
				    Count_Tree <= ForestTaskScript.myScript.Count_Tree) {
					ForestTaskScript.myScript.TargetCountDone += 1;
				}
				Obj.gameObject.tag = "SecondHit";
			}
		}		

		if (Obj.gameObject.tag == "Stag") {
			ScoreInGame += 50;
			Count_Stag++;

			// Collision.rigidbody is the struck object's body; the push follows the DinoCtrl_F
			// movement vector, scaled by 50 here against 30 for the other animals.
			Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 50f);


			if(ForestTaskScript.myScript.Count_Stag > 0 &&
			   Count_Stag <= ForestTaskScript.myScript.Count_Stag){
				ForestTaskScript.myScript.TargetCountDone += 1;

				print("This is");
				Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
			}

			Obj.gameObject.tag = "SecondHit";
			
		}
		
		if (Obj.gameObject.tag == "Zebra"){
			ScoreInGame += 100;
			Count_Zebra++;

			Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);


			if(ForestTaskScript.myScript.Count_Zebra > 0 &&
			   Count_Zebra <= ForestTaskScript.myScript.Count_Zebra){
				ForestTaskScript.myScript.TargetCountDone += 1;
				
				print("This is");
				Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
			}

			Obj.gameObject.tag = "SecondHit";
		}

		if (Obj.gameObject.tag == "Sheep"){
			ScoreInGame += 100;
			Count_Sheep++;

			Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

			if(ForestTaskScript.myScript.Count_Sheep > 0 &&
			   Count_Sheep <= ForestTaskScript.myScript.Count_Sheep){
				ForestTaskScript.myScript.TargetCountDone += 1;
				
				Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
			}

			Obj.gameObject.tag = "SecondHit";
		}

		// Dinosaur tags split on whether the object already has a Rigidbody: without one it
		// scores, checks its target, then gets a Rigidbody, a push and the SecondHit tag from
		// ForceObj; with one it is pushed directly and retagged here.
		if (Obj.gameObject.tag == "DinoChild2")
		{

			if (Obj.gameObject.GetComponent <Rigidbody> () == null) {
				ScoreInGame += 100;
				Count_Prasaaurolophs++;

				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0 &&
				   Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs){
					ForestTaskScript.myScript.TargetCountDone += 1;
					
					Text_ScoreInGame.text = ScoreInGame.ToString();

					// ForceObj on the next line also calls TargetCheck outside game mode 1, so
					// completion can be checked twice for one hit.
					TargetCheck();
				}
				ForceObj (50, Obj.gameObject);	
			}

			else{

				ScoreInGame += 100;
				Count_Prasaaurolophs++;

				Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0 &&
				   Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs){
					ForestTaskScript.myScript.TargetCountDone += 1;
					
					Text_ScoreInGame.text = ScoreInGame.ToString();

					TargetCheck();
				}

				Obj.gameObject.tag = "SecondHit";
			}
		}
		
		if (Obj.gameObject.tag == "DinoChild5")
		{
			if (Obj.gameObject.GetComponent <Rigidbody> () == null) {
			
				ScoreInGame += 100;
				Count_Ankylosaurus++;

				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0 &&
				   Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;
					
					Text_ScoreInGame.text = ScoreInGame.ToString();

					TargetCheck();
				}
				ForceObj (50, Obj.gameObject);
			} 
			else {
			
				ScoreInGame += 100;
				Count_Ankylosaurus++;

				Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0 &&
				   Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					print("This is");
					Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
				}

				Obj.gameObject.tag = "SecondHit";

				print("This is");
			}
		}
		
		if (Obj.gameObject.tag == "DinoChild3")
		{
				if (Obj.gameObject.GetComponent <Rigidbody> () == null) {

					ScoreInGame += 100;
					Count_Stegosaurus++;
					
					if(ForestTaskScript.myScript.Count_Stegosaurus > 0 &&
					   Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus){
						ForestTaskScript.myScript.TargetCountDone += 1;
						Text_ScoreInGame.text = ScoreInGame.ToString();

						TargetCheck();
					}
					ForceObj (50, Obj.gameObject);
				}
				else {

				ScoreInGame += 100;
				Count_Stegosaurus++;
				
				Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

				if(ForestTaskScript.myScript.Count_Stegosaurus > 0 &&
				   Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					print("This is");
					Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
				}

				Obj.gameObject.tag = "SecondHit";
					
					print("This is");			
			}
		}

		if (Obj.gameObject.tag == "DinoChild1")
		{
				if (Obj.gameObject.GetComponent <Rigidbody> () == null) {

					// Apatosaurus scores 500 on this no-Rigidbody path but only 100 on the
					// Rigidbody path below.
					ScoreInGame += 500;
					Count_Apatosaurus++;
					
					if(ForestTaskScript.myScript.Count_Apatosaurus > 0 &&
					   Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus){
						ForestTaskScript.myScript.TargetCountDone += 1;
						Text_ScoreInGame.text = ScoreInGame.ToString();

						TargetCheck();
					}
					ForceObj (50, Obj.gameObject);
				}
				else {

				ScoreInGame += 100;
				Count_Apatosaurus++;
				
				Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

				if(ForestTaskScript.myScript.Count_Apatosaurus > 0 &&
				   Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus){
					ForestTaskScript.myScript.TargetCountDone += 1;

					print("This is");
					Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
				}

				Obj.gameObject.tag = "SecondHit";
					
					print("This is");			
			}
		}
		
		if (Obj.gameObject.tag == "Bear"){
			ScoreInGame += 100;
			Count_Bear++;
			
			Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

			if(ForestTaskScript.myScript.Count_Bear > 0 &&
			   Count_Bear <= ForestTaskScript.myScript.Count_Bear){
				ForestTaskScript.myScript.TargetCountDone += 1;

				print("This is");
				Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
			}

			Obj.gameObject.tag = "SecondHit";
		}

		if (Obj.gameObject.tag == "Cow"){
			ScoreInGame += 100;
			Count_Cow++;
			
			Obj.rigidbody.AddForce (DinoCtrl_F.myScript.DinoMovement * 30f);

			if(ForestTaskScript.myScript.Count_Cow > 0 &&
			   Count_Cow <= ForestTaskScript.myScript.Count_Cow){
				ForestTaskScript.myScript.TargetCountDone += 1;

				print("This is");
				Text_ScoreInGame.text = ScoreInGame.ToString();

				TargetCheck();
			}

			Obj.gameObject.tag = "SecondHit";
		}
		
		// Catches objects already tagged SecondHit whose temporary Rigidbody ForceObj has since
		// destroyed: collisions between the two colliders are switched off and the object gets a
		// fresh push. Objects scored earlier in this same call still hold their new Rigidbody, so
		// they skip this block.
		if ( Obj.gameObject.tag == "SecondHit" && Obj.gameObject.GetComponent <Rigidbody> () == null )	// Rest Of Items's Collision
		{
			Physics.IgnoreCollision(Obj.gameObject.GetComponent <Collider> (), GetComponent <Collider> ());

			ForceObj (50, Obj.gameObject);
		}
		// Runs on every collision, so the display is also updated for hits past a target whose
		// branch skipped the update.
		Text_ScoreInGame.text = ScoreInGame.ToString ();
	}
	#endregion
	
	/// <summary>
	/// Gives obj a Rigidbody, retags it SecondHit and pushes it along
	/// DinoCtrl_F.myScript.DinoMovement times speed. Every caller in this class passes an object
	/// that has no Rigidbody yet.
	/// </summary>
	void ForceObj (float speed, GameObject obj)	// Hit Force On Collideable Objects
	{
		obj.AddComponent <Rigidbody> ();
		
		// Game mode 1, read from PlayerPrefs under MyGameprefs.GameMode, skips the completion
		// check; any other mode runs TargetCheck for each forced object.
		if (PlayerPrefs.GetInt (MyGameprefs.GameMode) == 1) {

		}
		else {
			TargetCheck();
		}

		obj.tag = "SecondHit";
		
		obj.GetComponent <Rigidbody> ().AddForce (
			DinoCtrl_F.myScript.DinoMovement * speed);
		
		// Only the Rigidbody component is destroyed after three seconds, not obj, so the object
		// can later reach the SecondHit branch of OnCollisionEnter with no Rigidbody.
		Destroy (obj.GetComponent <Rigidbody> (), 3);
	}
}
