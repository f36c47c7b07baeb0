// Plays the engine's part for main.GameMain and no more: creates it, calls Start once, then runs the
// frames of an input script (a file given as argument, or standard input), one command a line:
//   key DECIDE|UP|DOWN|LEFT|RIGHT|POUND   the key held for one frame, then released (one more frame)
//   soft N        soft label N pressed (one frame, then one more)
//   touch X Y     a touch at X,Y (one frame, then one more)
//   frames N      N frames with no input
//   text STRING   the text the next name-entry panel (panel.MainPanel) gets
//   screen        the texts the last frame drew, with positions (screen all: sprites and shapes too)
//   forms         the form stack, bottom first: class names and SubForm type_
//   debug on|off  Config.DEBUG (the shop's pound key opens DebugForm only in a debug build)
//   # ...         a comment
// Options: --save DIR (the saved-data folder, SWEETS_SAVE_DIR), --debug (Config.DEBUG on).
using System;
using System.Collections.Generic;
using System.IO;

static class Host
{
	static readonly Dictionary<string, int> Keys = new Dictionary<string, int> {
		{ "DECIDE", 1 << 20 }, { "UP", 1 << 17 }, { "DOWN", 1 << 19 }, { "LEFT", 1 << 16 }, { "RIGHT", 1 << 18 }, { "POUND", 1 << 11 },
	};
	static main.GameMain game_;
	static int frame_, errors_;

	static int Main(string[] args)
	{
		string script = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--save" && i + 1 < args.Length) Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", args[++i]);
			else if (args[i] == "--debug") kairo.common.cfg.Config.DEBUG = true;
			else script = args[i];
		}
		TextReader input = script != null ? new StreamReader(script) : Console.In;
		game_ = new main.GameMain();
		if (!Run("start", game_.Start)) return 1;
		string line;
		int no = 0;
		while ((line = input.ReadLine()) != null)
		{
			no++;
			line = line.Trim();
			if (line.Length == 0 || line[0] == '#') continue;
			string[] w = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = w.Length > 1 ? w[1].Trim() : "";
			Console.WriteLine("> " + line);
			switch (w[0])
			{
			case "key":
				if (!Keys.TryGetValue(arg.ToUpperInvariant(), out int mask)) { Console.WriteLine("unknown key " + arg); break; }
				game_.keys_ = mask;
				Frames(2);
				break;
			case "soft":
				game_.softLabel_ = int.Parse(arg);
				Frames(2);
				break;
			case "touch":
				string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				game_.touchX_ = int.Parse(xy[0]);
				game_.touchY_ = int.Parse(xy[1]);
				Frames(2);
				break;
			case "frames": Frames(int.Parse(arg)); break;
			case "text": panel.MainPanel.Enter(arg); break;
			case "screen": Console.Write(kairo.unity.ui.FormManager.GetInstance().GetGraphics().FormatTexts(arg == "all")); break;
			case "forms": PrintForms(); break;
			case "debug": kairo.common.cfg.Config.DEBUG = arg == "on"; break;
			default: Console.WriteLine("unknown command (line " + no + "): " + line); break;
			}
		}
		Console.WriteLine("frames " + frame_ + ", errors " + errors_);
		return errors_ == 0 ? 0 : 2;
	}

	// n frames; the input set before the call goes into the first one only
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			frame_++;
			Run("frame " + frame_, game_.Update);
		}
	}

	static bool Run(string what, Action a)
	{
		try { a(); return true; }
		catch (Exception e)
		{
			errors_++;
			Console.WriteLine("error in " + what + ": " + e.GetType().Name + ": " + e.Message);
			// where it threw, and the game's own line that led there
			int shown = 0;
			foreach (string s in e.StackTrace.Split('\n'))
			{
				if (s.Contains(" in ") && (shown == 0 || s.Contains("/src/"))) { Console.WriteLine("   " + s.Trim()); if (++shown == 2 || s.Contains("/src/")) break; }
			}
			return false;
		}
	}

	static void PrintForms()
	{
		kairo.unity.ui.FormManager fm = kairo.unity.ui.FormManager.GetInstance();
		for (int i = 0; i < fm.GetFormsNum(); i++)
		{
			kairo.unity.form.FormBase f = fm.GetForm(i);
			Console.WriteLine("  " + i + " " + f.GetType().Name + (f is form.SubForm s ? " type " + s.type_ : ""));
		}
	}
}
