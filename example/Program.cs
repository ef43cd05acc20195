// Starts the game on the stand-in host and plays it through, a line printed for each step.
using System;
using UnityEngine;
using static Scenes;

// Plays the Menu scene, then a Game scene, through the static helpers and fields of Scenes,
// printing the state after each step. Buttons go through Touch so that a scene they load is
// rebuilt, and scripts run only when Host.Frame or Frames is called.
Application.platform = RuntimePlatform.Android;
Load("Menu");
// One frame starts the menu's scripts before the best score is read.
Host.Frame();
Console.WriteLine("Menu: best score " + topScore.text);
Touch(moreGames.MoreGames);
Touch(ui.RateGame);
Touch(ui.OpenSpermTunnel);
// LoadLevel empties the scene, so Touch builds the Game scene.
Touch(() => ui.LoadLevel("Game"));
Console.WriteLine("Play: " + Application.loadedLevelName);
Steer(player.TurningLeft, player.StopTurningLeft);
Steer(player.TurningRight, player.StopTurningRight);
foreach (DNA d in dna) Enter(d.gameObject);
Console.WriteLine("Two DNA taken: score " + player.scoreCounter.text);
// Each entry places a floor clone, which is the newest object, and moves the trigger ahead.
for (int i = 0; i < 2; i++) {
	Enter(infinity);
	Console.WriteLine("Floor " + Host.objects[^1].name + " placed at " + Host.objects[^1].transform.position + ", trigger moved to " + infinity.transform.position);
}
Console.Write("Chaser from " + chaser.transform.position);
Enter(chaser);
Frames(20);
Console.WriteLine(" to " + chaser.transform.position + " in 20 frames, swimmer at " + player.transform.position);
Enter(egg);
Console.WriteLine("Egg: finish screen " + player.finishScreen.activeInHierarchy + ", score " + player.scoreCounterWin.text);
Enter(enemy);
Died();
Touch(ui.RestartScene);
Host.Frame();
Console.WriteLine("Restart: swimmer at " + player.transform.position);
Enter(enemy);
Died();
Touch(() => ui.LoadLevel("Menu"));
Host.Frame();
Console.WriteLine("Menu: best score " + topScore.text);

void Steer(Action hold, Action release) {
	Touch(hold);
	Frames(25);
	Touch(release);
	Console.WriteLine(hold.Method.Name + " for 25 frames: swimmer at " + player.transform.position);
}

void Died() {
	Console.WriteLine("Death: death screen " + player.deathScreen.activeInHierarchy + ", score " + player.scoreCounterDeath.text + ", best score " + PlayerPrefs.GetInt(Key));
}
