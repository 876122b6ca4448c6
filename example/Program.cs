// The engine's host part, so the game is played by typed commands: loads level 0, runs the frames
// and reads one command a line from standard input until input ends or the game quits.
//   send OBJECT MESSAGE [NUMBER]   a tap on a button: the message goes to the object's scripts
//   drag OBJECT X Y FRAMES         press on the object, move the pointer to X,Y, hold, release
//   key Escape                     the phone's back key, held for one frame
//   wait SECONDS                   let the game run that long
//   show NAME                      one line of what the screen would show of that object
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		Engine.Start(0);
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
				Console.WriteLine(Command(words, line.Trim()));
		}
	}

	static string Command (string[] words, string line)
	{
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		switch (words[0]) {
		case "send":
			if (target == null)
				return "no object " + words[1];
			target.SendMessage(words[2], words.Length > 3 ? (object)int.Parse(words[3]) : null);
			Engine.Frame();
			return "sent";
		case "drag":
			if (target == null)
				return "no object " + words[1];
			Engine.Press(target);
			Engine.MovePointer(Number(words[2]), Number(words[3]));
			for (int i = 0; i < int.Parse(words[4]); i++)
				Engine.Frame();
			Engine.Release();
			return "dragged";
		case "key":
			Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			return "pressed";
		case "wait":
			Engine.Run(Number(words[1]));
			return "waited";
		case "show":
			return Show(line.Substring(4).Trim());
		}
		return "unknown command " + words[0];
	}

	static float Number (string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static string Show (string name)
	{
		GameObject target = Engine.FindAny(name);
		if (target == null)
			return "no object " + name;
		Transform t = target.transform;
		List<string> parts = new List<string> {
			name + ": " + (target.activeSelf ? "active" : "inactive"),
			string.Format(CultureInfo.InvariantCulture, "position ({0:0.##}, {1:0.##})", t.position.x, t.position.y),
			string.Format(CultureInfo.InvariantCulture, "rotation {0:0.##}", t.eulerAngles.z),
			string.Format(CultureInfo.InvariantCulture, "scale ({0:0.##}, {1:0.##})", t.localScale.x, t.localScale.y)
		};
		foreach (tk2dSprite sprite in target.GetComponents<tk2dSprite>())
			parts.Add(string.Format(CultureInfo.InvariantCulture, "sprite {0} alpha {1:0.##}", sprite.spriteName ?? "-", sprite.color.a));
		foreach (tk2dSpriteAnimator animator in target.GetComponents<tk2dSpriteAnimator>())
			parts.Add("clip " + animator.clipName);
		foreach (AudioSource audio in target.GetComponents<AudioSource>())
			parts.Add("audio " + (audio.isPlaying ? "playing" : "stopped"));
		foreach (ParticleSystem particles in target.GetComponents<ParticleSystem>())
			parts.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		foreach (Renderer renderer in target.GetComponents<Renderer>())
			parts.Add("order " + renderer.sortingOrder);
		return string.Join(", ", parts);
	}
}
