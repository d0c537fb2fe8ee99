using System.Collections;
using UnityEngine;

//Keeps score of lvl's performance and passes it on to the next lvl
public class WorkScores : MonoBehaviour
{
	public tk2dSpriteAnimator RanksAnimSet;
	public tk2dTextMesh levelscoregui;
	public tk2dTextMesh totalscoregui;
	public tk2dTextMesh bonusscoregui;
	public tk2dTextMesh leveltextPgui;
	public tk2dTextMesh leveltextFgui;
	public tk2dTextMesh RankTextgui;
	public int levelscore = 0;//total of both levelscore and bonus
	public int bonus = 0;
	public int randomlevel;
	public int notfaster = 0;
	/// <summary>
	/// Guards that keep the result and Faster graphics to a single instance.
	/// </summary>
	public int once = 0;
	public int fastonce = 0;

	public virtual void Awake()
	{
		// Update moves one point per frame, so this sets the tally speed: a levelscore of 120
		// takes 3 seconds at 40 fps.
		Application.targetFrameRate = 40;//Slows game down
		// Counts one per result screen; speed() only acts when it equals exactly 3, 6, 9, 12, 15,
		// 19 or 22.
		Globals.progresscounter = Globals.progresscounter + 1;//If counter is higher - faster.
		// These bands must match the copy in Update. Each band includes its lower bound, so 1000
		// shows Danger Mouse. Totals below zero also show Robin.
		if (Globals.totalscore < 500)
		{
			RankTextgui.text = "Robin";
			RanksAnimSet.Play("0");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 500 && Globals.totalscore < 1000)
		{
			RankTextgui.text = "Batman";
			RanksAnimSet.Play("1");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 1000 && Globals.totalscore < 1800)
		{
			RankTextgui.text = "Danger Mouse";
			RanksAnimSet.Play("2");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 1800 && Globals.totalscore < 2300)
		{
			RankTextgui.text = "Bat Fink";
			RanksAnimSet.Play("3");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 2300 && Globals.totalscore < 3000)
		{
			RankTextgui.text = "Iron Man";
			RanksAnimSet.Play("4");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 3000 && Globals.totalscore < 3800)
		{
			RankTextgui.text = "Spiderman";
			RanksAnimSet.Play("5");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 3800 && Globals.totalscore < 4500)
		{
			RankTextgui.text = "Superman";
			RanksAnimSet.Play("6");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 4500)
		{
			RankTextgui.text = "The American Hero";
			RanksAnimSet.Play("7");
			RankTextgui.Commit();
		}

		//enables application to carry on counting levelscore when a level has been completed at a previous level
		//Random.Range used to decide amount of score gained
		if (Globals.levelpassed == 1)
		{
			// The upper bound is exclusive, so levelscore is 85 to 194 and bonus is 25 to 79.
			// Bonus only counts while levelscore is nonzero. Its maximum stays below levelscore's
			// minimum, so bonus always finishes.
			levelscore = Random.Range(85, 195);
			bonus = Random.Range(25, 80);
		}
		// Counts up to zero in Update, taking 100 off the total. If levelpassed is neither 1 nor
		// 2, levelscore stays 0 and speed() starts at once.
		if (Globals.levelpassed == 2)
			levelscore = -100;//drastically knocks score off over time

		if (Globals.lives == 2)
		{
			Destroy(GameObject.Find("Badge3"));
			Instantiate(Resources.Load("Sprites/Scores/Badge3Shot", typeof(GameObject)));
		}
		if (Globals.lives == 1)
		{
			Destroy(GameObject.Find("Badge3"));
			Destroy(GameObject.Find("Badge2"));
			Instantiate(Resources.Load("Sprites/Scores/Badge3Shot", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Scores/Badge2Shot", typeof(GameObject)));
		}
		if (Globals.lives == 0)
		{
			// Stops speed() from raising difficulty once no lives remain.
			notfaster = 1;
			Destroy(GameObject.Find("Badge3"));
			Destroy(GameObject.Find("Badge2"));
			Destroy(GameObject.Find("Badge1"));
			Instantiate(Resources.Load("Sprites/Scores/Badge3Shot", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Scores/Badge2Shot", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Scores/Badge1Shot", typeof(GameObject)));
			StartCoroutine(backtomenu()); //if player has lost all lives - back to menu
		}
	}

	public virtual IEnumerator backtomenu()
	{
		yield return new WaitForSeconds(3.3f);
		// Loads scene index 2 after the badge graphics have had time to show.
		Application.LoadLevel(2);
	}

	//this function is called by speed to move on to the next level
	public virtual IEnumerator Movenext()
	{
		Application.targetFrameRate = 15;
		// With no lives outside practice mode, nothing loads here; Awake already started
		// backtomenu.
		if (Globals.practicemode == 0 && Globals.lives != 0)
		{
			// The upper bound is exclusive, so this draws scene 4 to 12. When the draw equals the
			// previous level, a fresh Movenext runs and redraws without waiting.
			randomlevel = Random.Range(4, 13);//loads random levels only
			if (randomlevel != Globals.previouslevelnumber)
			{
				yield return new WaitForSeconds(1);
				Application.LoadLevel(randomlevel);
			}
			if (randomlevel == Globals.previouslevelnumber)
				newnumber();
		}
		if (Globals.practicemode == 1)
		{
			if (Globals.lives != 0)
			{
				yield return new WaitForSeconds(1);
				Application.LoadLevel(Globals.practicelevel);//loads the level the user chose
			}
			if (Globals.lives == 0)
				StartCoroutine(backtomenu());
		}
	}

	//this function is called by Movenext in order to generate a new random value
	public virtual void newnumber()
	{
		StartCoroutine(Movenext());
	}

	//Updates the numbers in the GUI
	public virtual void Update()
	{
		// Same bands as in Awake, so the rank updates as the total crosses a threshold.
		if (Globals.totalscore < 500)
		{
			RankTextgui.text = "Robin";
			RanksAnimSet.Play("0");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 500 && Globals.totalscore < 1000)
		{
			RankTextgui.text = "Batman";
			RanksAnimSet.Play("1");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 1000 && Globals.totalscore < 1800)
		{
			RankTextgui.text = "Danger Mouse";
			RanksAnimSet.Play("2");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 1800 && Globals.totalscore < 2300)
		{
			RankTextgui.text = "Bat Fink";
			RanksAnimSet.Play("3");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 2300 && Globals.totalscore < 3000)
		{
			RankTextgui.text = "Iron Man";
			RanksAnimSet.Play("4");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 3000 && Globals.totalscore < 3800)
		{
			RankTextgui.text = "Spiderman";
			RanksAnimSet.Play("5");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 3800 && Globals.totalscore < 4500)
		{
			RankTextgui.text = "Superman";
			RanksAnimSet.Play("6");
			RankTextgui.Commit();
		}
		if (Globals.totalscore >= 4500)
		{
			RankTextgui.text = "The American Hero";
			RanksAnimSet.Play("7");
			RankTextgui.Commit();
		}
		//if levelscore reaches zero - totalscore should change again (speed up/move up a level)
		if (levelscore == 0)
			StartCoroutine(speed());
		//moves the numbers up one by one
		if (Globals.levelpassed == 1 && levelscore != 0)
		{
			// One point per frame from levelscore, plus one from bonus while it lasts. A pass of
			// 120 and a bonus of 40 adds 160 in total.
			levelscore -= 1;
			Globals.totalscore += 1;
			if (bonus != 0)
			{
				bonus -= 1;
				Globals.totalscore += 1;
			}
			levelscoregui.text = levelscore.ToString();
			levelscoregui.Commit();
			bonusscoregui.text = bonus.ToString();
			bonusscoregui.Commit();
			leveltextPgui.text = "Level Passed ";
			leveltextPgui.Commit();
			if (once == 0)
			{
				Instantiate(Resources.Load("Sprites/Results/LevelPassed", typeof(GameObject)));
				once = 1;
			}
			totalscoregui.text = Globals.totalscore.ToString();
			totalscoregui.Commit();
		}
		//moves number down one by one
		if (Globals.levelpassed == 2 && levelscore != 0)
		{
			// The negative levelscore climbs to zero while the total drops by the same amount.
			levelscore += 1;
			Globals.totalscore -= 1;
			levelscoregui.text = levelscore.ToString();
			levelscoregui.Commit();
			bonusscoregui.text = bonus.ToString();
			bonusscoregui.Commit();
			leveltextFgui.text = "Level Failed ";
			leveltextFgui.Commit();
			if (once == 0)
			{
				Instantiate(Resources.Load("Sprites/Results/LevelFailed", typeof(GameObject)));
				once = 1;
			}
			totalscoregui.text = Globals.totalscore.ToString();
			totalscoregui.Commit();
		}
	}

	//everytime this function is called it speeds up the game or moves up to a harder level
	public virtual IEnumerator speed()
	{
		float speedvideo1 = 1.1f;//longer speedvideo = shorter animation on 'faster' graphic
		float speedvideo2 = 1.4f;
		float speedvideo3 = 4.9f;//long speedvideos so that animation is visible
		float speedvideo4 = 1.7f;
		float speedvideo5 = 2f;
		float speedvideo6 = 2.3f;
		float speedvideo7 = 4.6f;//higher speeds mean shorter speedvideos
		float speedvideo8 = 2.6f;//mean that the user isnt waiting for the animation to finish before they
		float speedvideo9 = 2.9f;//get the speedvideo at the level which they were on
		float speedvideo10 = 4.5f;

		// Between thresholds nothing changes, so the last speed set stays in Globals.
		if (Globals.progresscounter == 3 && notfaster == 0)
		{
			Globals.speed = 150;//Various speeds used.
			// The int cast truncates: 1.1 gives 1, 1.7 gives 1, 2.9 gives 2, 4.9 gives 4.
			Globals.videospeed = (int)speedvideo1;//The time difference between shorter and faster animation, also increaes over time in this way.
			Globals.videolength = 5;//longest speed graphic video
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster1", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 6 && notfaster == 0)
		{
			Globals.speed = 200;//Using same list as above
			Globals.videospeed = (int)speedvideo2;
			Globals.videolength = (int)speedvideo3;//lengthiest speed graphic video
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster2", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 9 && notfaster == 0)
		{
			Globals.speed = 250;
			Globals.videospeed = (int)speedvideo4;
			Globals.videolength = (int)speedvideo3;
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster3", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 12 && notfaster == 0)
		{
			Globals.speed = 300;
			Globals.videospeed = (int)speedvideo5;
			Globals.videolength = (int)speedvideo3;
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster4", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 15 && notfaster == 0)
		{
			Globals.speed = 320;
			Globals.videospeed = (int)speedvideo6;
			Globals.videolength = (int)speedvideo7;
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster5", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 19 && notfaster == 0)
		{
			Globals.speed = 350;
			Globals.videospeed = (int)speedvideo8;
			Globals.videolength = (int)speedvideo7;
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster6", typeof(GameObject)));
				fastonce = 1;
			}
		}
		if (Globals.progresscounter == 22 && notfaster == 0)
		{
			Globals.speed = 400;
			Globals.videospeed = (int)speedvideo9;
			Globals.videolength = (int)speedvideo10;
			if (fastonce == 0)
			{
				Instantiate(Resources.Load("Sprites/Faster/Faster7", typeof(GameObject)));
				fastonce = 1;
			}
		}
		// This gives the Faster graphic half a second before the level change begins.
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(Movenext());//moves on to next level
	}
}
